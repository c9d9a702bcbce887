/// <summary>
/// The state of the connection to the remote-access server.
/// </summary>
internal enum ServerStatus
{
	Disconnected,
	Connecting,
	Connected,
}
