/// <summary>
/// Connection state of a remote device session.
/// </summary>
internal enum ConnectionStatus
{
	Disconnected,
	Waiting,
	Connected,
}
