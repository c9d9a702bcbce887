/// <summary>
/// Receives the events of a client.
/// </summary>
internal interface IEventSink
{
}
