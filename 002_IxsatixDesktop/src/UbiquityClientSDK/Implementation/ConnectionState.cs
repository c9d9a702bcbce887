/// <summary>
/// The state of a VPN connection attempt.
/// </summary>
internal enum ConnectionState
{
	Disconnected,
	Connecting,
	Connected,
}
