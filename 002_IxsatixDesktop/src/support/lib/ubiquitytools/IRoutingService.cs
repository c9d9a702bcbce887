/// <summary>
/// Configures the virtual network adapter: its IPv4 address and the routing rules through it.
/// Each call returns false with the device's error code (an errno value) when it fails.
/// </summary>
public interface IRoutingService
{
    bool SetAdapterAddress(string adapterName, string address, string netmask, out int errorCode);

    bool ClearAdapterAddresses(string adapterName, out int errorCode);

    bool AddRoute(string adapterName, string destination, string netmask, string gateway, out int errorCode);

    bool DeleteRoute(string adapterName, string destination, out int errorCode);
}
