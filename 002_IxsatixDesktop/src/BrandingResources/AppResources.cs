namespace BrandingResources;

/// <summary>
/// Product names and places shared by the SDK and the DesktopService.
/// </summary>
public static class AppResources
{
    /// <summary>Folder of the SDK's log, under LocalApplicationData.</summary>
    public const string LogFolder = "IxsatixDesktop/Logs";

    /// <summary>Unix domain socket on which the DesktopService serves VirtualAdapterGrpc.</summary>
    public const string UnixDomainSocketPath = "/tmp/ixsatix-desktop-service.sock";

    /// <summary>Name of the virtual network adapter of the VPN.</summary>
    public const string VpnAdapterName = "ixsatix0";
}
