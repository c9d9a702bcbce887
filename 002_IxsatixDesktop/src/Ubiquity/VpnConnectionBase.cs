using System.ComponentModel;

/// <summary>
/// The part of a VPN initiator that every tunnel shares: its session, its adapter and the addresses it uses.
/// </summary>
internal abstract class VpnConnectionBase : IVpnInitiator
{
    protected readonly RemoteDeviceSession session;
    protected readonly IEventPublisher publisher;
    protected readonly DeviceDescriptor device;
    protected readonly IVpnFactory codec;
    private string currentTapIP;
    private string currentTapMask;
    private bool isVPNReady;
    private bool useVPNPromiscuousMode;

    protected VpnConnectionBase(RemoteDeviceSession session, IEventPublisher publisher, DeviceDescriptor device, IVpnFactory codec)
    {
        this.session = session;
        this.publisher = publisher;
        this.device = device;
        this.codec = codec;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public abstract VpnStatus Status { get; }

    public abstract int ConnectionProgress { get; set; }

    public abstract VpnConnectResult ErrorCode { get; }

    public abstract HostEndpoint VpnDisconnection { get; }

    public string CurrentTapIP
    {
        get => currentTapIP;
        set
        {
            currentTapIP = value;
            OnPropertyChanged(nameof(CurrentTapIP));
        }
    }

    public string CurrentTapMask
    {
        get => currentTapMask;
        set
        {
            currentTapMask = value;
            OnPropertyChanged(nameof(CurrentTapMask));
        }
    }

    public IReadOnlyList<AddressPair> RoutingRules { get; protected set; } = [];

    public bool IsVPNReady
    {
        get => isVPNReady;
        set
        {
            isVPNReady = value;
            OnPropertyChanged(nameof(IsVPNReady));
        }
    }

    public bool UseVPNPromiscuousMode
    {
        get => useVPNPromiscuousMode;
        set => useVPNPromiscuousMode = value;
    }

    public abstract void Connect();

    public abstract void Stop(bool interactive);

    public abstract void Dispose();

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
