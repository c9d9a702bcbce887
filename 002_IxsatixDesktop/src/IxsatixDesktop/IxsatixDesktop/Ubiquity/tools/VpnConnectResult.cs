/// <summary>
/// Lists the outcomes of a VPN connect, and None is zero and so the default value.
/// </summary>
internal enum VpnConnectResult
{
	None,
	SameBridgedNetwork,
	NoIPAssignableToVPN,
	NoValidIPAddress,
	AdapterNotFound,
	AdapterAlreadyInUse,
	DeviceNeedsRestart,
	RetryConnection,
	TunAdapterConfigFailed
}
