internal sealed partial class RemoteDeviceSession
{
    private VpnClient vpnClient;

    /// <summary>Returns the VPN client of this session; every call returns the same one.</summary>
    public IVpnClient CreateClient()
    {
        lock (syncLock)
        {
            return vpnClient ??= new VpnClient(new ClientConfig(), this, new ConfigHandler());
        }
    }
}
