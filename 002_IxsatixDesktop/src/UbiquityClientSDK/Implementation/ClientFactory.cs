internal sealed partial class ClientFactory : IEventSink
{
}
