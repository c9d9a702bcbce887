using System.Collections.Generic;
using System.Threading.Tasks;
using RemoteAccessSdk.Results;

namespace RemoteAccessSdk;

/// <summary>
/// The VPN to a connected device.
/// </summary>
public interface IVpn
{
    /// <summary>
    /// Connects the VPN with the addresses the device assigns.
    /// </summary>
    Task<ConnectVpnResult> ConnectAsync();

    /// <summary>
    /// Connects the VPN and routes the given networks through it: a route through the virtual adapter for each.
    /// </summary>
    /// <param name="addressesToAdd">The networks (address and mask) to route through the VPN.</param>
    Task<ConnectVpnResult> ConnectAsync(IReadOnlyCollection<AddressAndMask> addressesToAdd);

    /// <summary>
    /// Disconnects the VPN.
    /// </summary>
    Task<DisconnectVpnResult> DisconnectAsync();

    /// <summary>
    /// Whether the VPN is connected.
    /// </summary>
    bool IsConnected { get; }
}
