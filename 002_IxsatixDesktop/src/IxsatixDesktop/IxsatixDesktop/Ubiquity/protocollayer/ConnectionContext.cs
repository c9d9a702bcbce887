[InternalUse]
internal sealed class ConnectionContext
{
}
