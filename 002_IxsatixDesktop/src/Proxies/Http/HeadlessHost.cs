/// <summary>
/// The host of the library's device connections: a host without a user interface.
/// It names the VPN adapter and builds the VPN parts of each device session.
/// </summary>
internal sealed class HeadlessHost : IClientHost, IVpnFactory
{
    private readonly IWatcher watcher;
    private readonly PlatformInfo settings = new PlatformInfo();
    private readonly NoopHandler hostFeatures = new NoopHandler();
    private string adapterName;

    public HeadlessHost(IWatcher watcher)
    {
        this.watcher = watcher;
    }

    public void SetAdapterName(string name)
    {
        adapterName = name;
    }

    public PlatformInfo GetSettings()
    {
        return settings;
    }

    public IUpdateHandler GetUpdateHandler()
    {
        return settings;
    }

    public IVpnFactory GetVpnFactory()
    {
        return this;
    }

    public IDocumentService GetDocumentService()
    {
        return new SessionFileService();
    }

    public ITransferService GetTransferService()
    {
        return hostFeatures;
    }

    public IUIFeatures CreateUIFeatures(RemoteDeviceSession session)
    {
        return hostFeatures;
    }

    public IMessageSink CreateMessageSink(RemoteDeviceSession session)
    {
        return hostFeatures;
    }

    public IConnection CreateConnection(RemoteDeviceSession session)
    {
        return hostFeatures;
    }

    public IWatcher GetWatcher()
    {
        return watcher;
    }

    public bool IsRemoteSupportOnly()
    {
        return false;
    }

    public bool IsInteractive()
    {
        return false;
    }

    public bool IsHeadless()
    {
        return true;
    }

    public bool AreHardwareFeaturesEnabled()
    {
        return false;
    }

    public bool IsVirtualSerialAvailable()
    {
        return false;
    }

    public IVpnInitiator CreateVpnInitiator(RemoteDeviceSession session, IEventPublisher publisher, DeviceDescriptor adapter, IEventSource source, IVpnFactory factory)
    {
        return new TunnelConnection(session, publisher, adapter, source, factory);
    }

    public DeviceDescriptor CreateAdapter(IVpnFactory factory)
    {
        return new NamedResource(adapterName);
    }

    public IEventSource CreateSettings(RemoteDeviceSession session, ClientModel model, IVpnFactory factory)
    {
        return new PlatformConnection(session, model, adapterName);
    }

    public IEventSource CreateSettings(RemoteDeviceSession session, IDataSource2 source, IVpnFactory factory)
    {
        return new PlatformConnection(session, null, adapterName);
    }
}
