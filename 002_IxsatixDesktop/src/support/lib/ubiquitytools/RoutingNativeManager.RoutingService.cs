using Microsoft.Extensions.Logging;

internal sealed partial class RoutingNativeManager
{
    public bool SetAdapterAddress(string adapterName, string address, string netmask, out int errorCode)
    {
        errorCode = 0;
        bool done = SetIpv4(adapterName, address, netmask, ref errorCode);
        if (!done)
        {
            logger.LogError("setIpv4({Adapter}, {Address}, {Netmask}) failed with error {ErrorCode}", adapterName, address, netmask, errorCode);
        }

        return done;
    }

    public bool ClearAdapterAddresses(string adapterName, out int errorCode)
    {
        return SetAdapterAddress(adapterName, "0.0.0.0", "0.0.0.0", out errorCode);
    }

    public bool AddRoute(string adapterName, string destination, string netmask, string gateway, out int errorCode)
    {
        errorCode = 0;
        bool done = AddRoutingRule(adapterName, destination, netmask, gateway, ref errorCode);
        if (!done)
        {
            logger.LogError("addRoutingRule({Adapter}, {Destination}, {Netmask}, {Gateway}) failed with error {ErrorCode}", adapterName, destination, netmask, gateway, errorCode);
        }

        return done;
    }

    public bool DeleteRoute(string adapterName, string destination, out int errorCode)
    {
        errorCode = 0;
        bool done = DeleteRoutingRule(adapterName, destination, ref errorCode);
        if (!done)
        {
            logger.LogError("deleteRoutingRule({Adapter}, {Destination}) failed with error {ErrorCode}", adapterName, destination, errorCode);
        }

        return done;
    }
}
