/// <summary>
/// The configuration of a VPN client: the helper connection that sets up its virtual adapter.
/// </summary>
internal sealed class ClientConfig
{
	IExtendedHandler channel;

	public ClientConfig()
	{
	}

	public void SetChannel(IExtendedHandler handler)
	{
		channel = handler;
	}

	public IExtendedHandler GetChannel()
	{
		return channel;
	}
}
