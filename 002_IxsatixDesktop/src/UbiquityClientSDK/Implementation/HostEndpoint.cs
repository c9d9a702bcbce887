/// <summary>
/// An address paired with a host name.
/// </summary>
internal readonly struct HostEndpoint
{
	private readonly HostAddress address;
	private readonly string hostName;

	public HostEndpoint(HostAddress address, string hostName)
	{
		this.address = address;
		this.hostName = hostName;
	}
}
