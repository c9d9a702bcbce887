/// <summary>
/// The kind of proxy a connection goes through.
/// </summary>
internal enum ProxyType
{
	None,
	HTTP,
	SOCKS5,
}
