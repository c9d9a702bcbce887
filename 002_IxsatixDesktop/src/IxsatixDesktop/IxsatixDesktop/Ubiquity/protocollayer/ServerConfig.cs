[InternalUse]
internal sealed class ServerConfig
{
}
