/// <summary>
/// The kind of proxy a connection goes through.
/// </summary>
internal enum HostAddress
{
	None,
	HTTP,
	SOCKS5,
}
