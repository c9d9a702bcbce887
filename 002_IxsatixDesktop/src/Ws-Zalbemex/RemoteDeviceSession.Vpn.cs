internal sealed partial class RemoteDeviceSession
{
    private ConnectionMonitor vpnClient;

    /// <summary>Returns the VPN client of this session; every call returns the same one.</summary>
    public IProtocolSink CreateClient()
    {
        lock (syncLock)
        {
            return vpnClient ??= new ConnectionMonitor(new ClientConfig(), this, new ConfigHandler());
        }
    }
}
