/*
 * Fixed-answer IVpnInitiator. It reports the default status, not connected, no error, no routing
 * rules and the default transport, with IsConnectAction true. Connect, Stop and Dispose do
 * nothing. The settable properties only store values in fields and raise no PropertyChanged
 * notifications. Callers therefore get a consistent idle state, while tap addresses, readiness,
 * promiscuous mode and assignment mode round-trip unchanged.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

internal sealed class VpnConnectionInfo : IVpnInitiator, IDisposable, INotifyPropertyChanged
{
    /// <summary>
    /// The default of VpnStatus, its zero-valued member.
    /// </summary>
    public VpnStatus Status => default;

    public bool IsVPNConnected => false;

    public bool IsVPNConnectingOrConnected => false;

    public int ConnectionProgress
    {
        get => connectionProgress;
        set => connectionProgress = value;
    }

    public VpnConnectResult ErrorCode => VpnConnectResult.None;
    /// <summary>
    /// Builds a new endpoint on each read, with the default proxy type and an empty host, so two
    /// reads never return the same instance.
    /// </summary>
    public HostEndpoint VpnDisconnection => new HostEndpoint(default(ProxyType), string.Empty);

    public string CurrentTapIP
    {
        get => currentTapIP;
        set => currentTapIP = value;
    }

    public string CurrentTapMask
    {
        get => currentTapMask;
        set => currentTapMask = value;
    }

    public string UserTapIP
    {
        get => userTapIP;
        set => userTapIP = value;
    }

    public string UserTapMask
    {
        get => userTapMask;
        set => userTapMask = value;
    }

    public ResourceOwner IPAssignmentMode
    {
        get => ipAssignmentMode;
        set => ipAssignmentMode = value;
    }

    public VpnTransport TransportType => default;
    public bool IsDirect => false;
    public bool IsSameNetwork => false;
    public bool RoutingRulesApplied => false;
    public bool HasRoutingRules => false;
    /// <summary>
    /// An empty list built on each read.
    /// </summary>
    public IReadOnlyList<AddressPair> RoutingRules => [];

    public bool IsConnectAction => true;

    public bool IsVPNReady
    {
        get => isVPNReady;
        set => isVPNReady = value;
    }

    public bool UseVPNPromiscuousMode
    {
        get => useVPNPromiscuousMode;
        set => useVPNPromiscuousMode = value;
    }

    private int connectionProgress;
    private string currentTapIP;
    private string currentTapMask;
    private string userTapIP;
    private string userTapMask;
    private ResourceOwner ipAssignmentMode;
    private bool isVPNReady;
    private bool useVPNPromiscuousMode;
    private ResultCallback resultCallback;
    private MessageHandler messageHandler;

    /// <summary>
    /// Does nothing, so the status stays as reported above.
    /// </summary>
    public void Connect()
    {
    }

    /// <summary>
    /// Does nothing; the interactive flag is ignored.
    /// </summary>
    public void Stop(bool interactive)
    {
    }

    public void Dispose()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;
}
