public sealed class ConnectionSettings
{
}
