using System;
using System.ComponentModel;

/// <summary>
/// Starts and stops the VPN tunnel of a remote device session.
/// </summary>
internal interface IVpnInitiator : INotifyPropertyChanged, IDisposable
{
    VpnStatus Status { get; }

    string CurrentTapIP { get; }

    string CurrentTapMask { get; }

    // The device's networks, each routed through the tunnel once the adapter has its address.
    IReadOnlyList<AddressPair> RoutingRules { get; }

    bool IsVPNReady { get; set; }

    bool UseVPNPromiscuousMode { get; set; }

    void Connect();

    void Stop(bool interactive);
}
