/// <summary>
/// The kind of VPN a device offers.
/// </summary>
internal enum VpnMode
{
	Unavailable,
	Tap,
	Bridge,
}
