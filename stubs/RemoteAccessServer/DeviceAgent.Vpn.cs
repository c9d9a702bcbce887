// Stand-in for the remote-access proxy server and the device agent: the device's end of the VPN.
namespace RemoteAccessServer;

internal sealed partial class DeviceAgent
{
    /// <summary>
    /// The routing rules of the device's networks (each network's address and mask) and the address of the client's
    /// end of the tunnel: the last host address of its first network that is not its own. A device without network
    /// access assigns none.
    /// </summary>
    private Task OnVpnRoutingRules()
    {
        if (!device.NetworkAccess || device.Networks.Count == 0)
        {
            Console.WriteLine($"{device.Name}: VPN refused, no network access");
            return Reply(DeviceMessageKind.VpnRoutingRules, new AddressInfo());
        }
        List<(uint Address, uint Mask)> networks = device.Networks.Select(Network).ToList();
        (uint own, uint mask) = networks[0];
        uint client = (own | ~mask) - 1;
        if (client == own)
        {
            client--;
        }
        return Reply(DeviceMessageKind.VpnRoutingRules, new AddressInfo
        {
            TapIP = Text(client),
            TapMask = Text(mask),
            RoutingRules = string.Join(";", networks.Select(network => $"{Text(network.Address & network.Mask)}|{Text(network.Mask)}")),
        });
    }

    /// <summary>Takes the addresses the client's end accepts packets from, and answers with the device's own.</summary>
    private Task OnVpnFirewallRules(ListHolder client)
    {
        Console.WriteLine($"{device.Name}: VPN accepts packets from {string.Join(", ", client.Values)}");
        return Reply(DeviceMessageKind.VpnFirewallRules, new ListHolder { Values = device.Networks.Select(network => network.Split('/')[0]).ToList() });
    }

    /// <summary>Switches the device's end of the tunnel on or off, and confirms it.</summary>
    private Task OnVpnTunnel(Switch tunnel)
    {
        Console.WriteLine($"{device.Name}: VPN tunnel {tunnel.SessionSeed} {(tunnel.Enabled ? "started" : "stopped")}");
        return Reply(DeviceMessageKind.VpnTunnel, tunnel);
    }

    private static (uint Address, uint Mask) Network(string network)
    {
        string[] parts = network.Split('/');
        int prefix = int.Parse(parts[1]);
        return (IpAddressConverter.IpToUInt(parts[0]), prefix == 0 ? 0 : uint.MaxValue << (32 - prefix));
    }

    private static string Text(uint address)
    {
        return $"{address >> 24}.{(address >> 16) & 255}.{(address >> 8) & 255}.{address & 255}";
    }
}
