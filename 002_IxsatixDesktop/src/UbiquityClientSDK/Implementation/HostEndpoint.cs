/// <summary>
/// An address paired with a host name.
/// </summary>
internal readonly struct HostEndpoint
{
	private readonly ProxyType address;
	private readonly string hostName;

	public HostEndpoint(ProxyType address, string hostName)
	{
		this.address = address;
		this.hostName = hostName;
	}
}
