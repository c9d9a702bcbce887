/// <summary>
/// Adapts a routing helper to the virtual adapter configurator. A promiscuous-mode flag comes from
/// the session connection and a routing service from the helper connection. Every address and route
/// call forwards to that service with the VPN adapter name from branding resources.
/// InitFromHelperConnection must run before any adapter or route call, because the service field
/// starts null.
/// </summary>
internal sealed class ConfigHandler : IVirtualAdapterConfigurator, IPromiscuousModeSetting
{
    private IRoutingService routingService;
    private bool enabled;

    public ConfigHandler() { }

    private const int ENODEV = 19;

    public void InitFromSessionConnection(bool promiscuous)
    {
        enabled = promiscuous;
    }

    public void InitFromHelperConnection(IRoutingService helper)
    {
        routingService = helper;
    }

    public bool UsePromiscuousMode()
    {
        return enabled;
    }

    public Task EnsureConnectedAsync()
    {
        // The gRPC channel to the helper service opens its connection with its first call.
        return Task.CompletedTask;
    }

    public bool SetAdapterAddress(string address, string netmask, out ErrorCode2 error)
    {
        bool done = routingService.SetAdapterAddress(BrandingResources.AppResources.VpnAdapterName, address, netmask, out int errorCode);
        // The error is assigned on every call, so it holds SetVirtualAdapterIPError even when done
        // is true; only a helper code equal to ENODEV maps to VirtualAdapterNotInstalled.
        error = errorCode == ENODEV ? ErrorCode2.VirtualAdapterNotInstalled : ErrorCode2.SetVirtualAdapterIPError;
        return done;
    }

    public bool ClearAdapterAddress()
    {
        return routingService.ClearAdapterAddresses(BrandingResources.AppResources.VpnAdapterName, out _);
    }

    public bool AddRoute(string destination, string netmask, string gateway)
    {
        return routingService.AddRoute(BrandingResources.AppResources.VpnAdapterName, destination, netmask, gateway, out _);
    }

    public bool DeleteRoute(string destination)
    {
        return routingService.DeleteRoute(BrandingResources.AppResources.VpnAdapterName, destination, out _);
    }
}
