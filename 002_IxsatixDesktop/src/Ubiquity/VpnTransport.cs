/// <summary>
/// The transport a VPN tunnel runs over.
/// </summary>
internal enum VpnTransport
{
}
