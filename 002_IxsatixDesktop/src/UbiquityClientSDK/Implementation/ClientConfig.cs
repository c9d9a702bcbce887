/// <summary>
/// The configuration of a VPN client: the helper connection that sets up its virtual adapter.
/// </summary>
internal sealed class ClientConfig
{
	IVirtualAdapterConfigurator channel;

	public ClientConfig()
	{
	}

	public void SetChannel(IVirtualAdapterConfigurator handler)
	{
		channel = handler;
	}

	public IVirtualAdapterConfigurator GetChannel()
	{
		return channel;
	}
}
