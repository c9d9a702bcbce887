/// <summary>
/// The string table of the DesktopService: the gRPC service name and the names of its methods.
/// </summary>
internal static class StringCache
{
    private static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
    {
        { 2100631304, "DesktopService.VirtualAdapter" },
        { 2100630637, "ClearARPCache" },
        { 2100630929, "SetVirtualAdapterIP" },
        { 2100630971, "DeleteVirtualAdapterAllDnsAddresses" },
        { 2100630997, "DeleteVirtualAdapterAllWinsAddresses" },
        { 2100631008, "ClearVirtualAdapterIPAddresses" },
        { 2100630789, "AddIPAddressesToVirtualAdapter" },
        { 2100630874, "AddRoutingRules" },
        { 2100630848, "DeleteRoutingRules" },
        { 2100631337, "StartSECService" },
        { 2100631391, "StartUSBService" },
        { 2100631365, "GetServiceCapabilities" },
    };

    public static string Get(int id)
    {
        return Strings[id];
    }
}
