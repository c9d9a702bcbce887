/// <summary>
/// How a VPN connect request sets the addresses of the virtual adapter.
/// </summary>
internal enum VpnAddressMode
{
	Default,
	WithRoutes,
}
