using System.Threading.Tasks;

/// <summary>
/// Configures the virtual adapter of the VPN through the helper service.
/// </summary>
internal interface IVirtualAdapterConfigurator
{
    Task EnsureConnectedAsync();

    bool SetAdapterAddress(string address, string netmask, out ErrorCode2 error);

    bool ClearAdapterAddress();

    bool AddRoute(string destination, string netmask, string gateway);

    bool DeleteRoute(string destination);
}
