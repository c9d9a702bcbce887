/*
 * Keeps the client-side state of one session with a remote device and runs the file transfers
 * between the local machine and that device. The two public constructors chain to a private one,
 * which copies identity, address and version data from a RemoteDevice, builds helper services from
 * the IClientHost and starts a background monitor thread. Most setters raise PropertyChanged with
 * names taken from TextLookup, so bindings follow changes to addresses, memory, status and
 * transfer state. Outgoing transfers drain transferQueue one item at a time: a query or directory
 * item is sent, WaitForAcknowledge is awaited, and lastCopyResult then picks the next step.
 * Incoming MediaItem requests go through ReceiveTransferItemAsync, which writes the data to disk
 * and answers with FileTransferAck messages. Both directions share overwriteDecision, so a choice
 * such as SkipAll made for one file carries over to the files after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Serilog;

internal sealed partial class RemoteDeviceSession : IServerSession, IDisposable, INotifyPropertyChanged, IFileBrowser
{
    /// <summary>
    /// Starting value of the remoteDesktopEncoding field in every new session. Field initializers
    /// run at construction, so changing this static affects only sessions created after the change,
    /// and the ClientModel constructor overwrites it with the model's value anyway.
    /// </summary>
    public static uint DefaultRemoteDesktopEncoding = 2u;

    private readonly IClientHost platformContext;
    private readonly IUIFeatures uiFeatures;
    private readonly IMessageSink remoteFeatures;
    private readonly IConnection localSystemBehaviour;
    private readonly IDocumentService documentService;
    private readonly ITransferService transferService;
    private readonly Stopwatch stopwatch;
    /// <summary>
    /// Each session owns its own router, and the MessageRouter property exposes it as
    /// IMessageRouter.
    /// </summary>
    private readonly MessageRouter messageRouter = new MessageRouter();
    private readonly ProcessManager processManager;
    private Action connectedAction;
    private Action disconnectedAction;
    private readonly ClientModel serverProtocol;
    private readonly IEventPublisher eventPublisher;
    private string selectedRelayServerAddress;
    /// <summary>
    /// Paired with selectedRelayServerAddress. MinValue means no address is held. The
    /// SelectedRelayServerAddress setter keeps the two fields in step.
    /// </summary>
    private DateTime selectedRelayServerExpiry = DateTime.MinValue;
    /// <summary>
    /// Guards the call to relayServerSelector.Activate when the connection status changes to
    /// Connected.
    /// </summary>
    private Lock syncLock = new Lock();
    private RelayServerSelector relayServerSelector;
    private IVpnInitiator vpnInitiator;
    private ChatEventHandler chatEventHandler;
    private CompletionCallback connectCompletion;
    private CompletionCallback disconnectCompletion;
    private StatusCallback statusCallback;
    private string systemTemporaryDirectory;
    private bool enableMemoryPolling;
    private bool isP2PConnected;
    private ConnectionQualityMonitor localQuality = new ConnectionQualityMonitor();
    private ConnectionQualityMonitor remoteQuality = new ConnectionQualityMonitor();
    /// <summary>
    /// Starts as Unknown. The OverallConnectionQuality setter raises a change only when the level
    /// actually differs.
    /// </summary>
    private ConnectionQualityMonitor.QualityLevel overallConnectionQuality = ConnectionQualityMonitor.QualityLevel.Unknown;
    private uint protocolFlags;
    private long clientVersion;
    private uint protocolVersion;
    private bool isSuspended;
    public bool isAuthenticated;
    public Guid sessionGuid = Guid.Empty;
    private ObservableCollection<string> chatParticipants;
    private string chatLogArchive;
    private bool isChatLogVisible;
    /// <summary>
    /// Public and mutable. The ClientModel constructor replaces the default with
    /// model.RemoteDesktopEncoding.
    /// </summary>
    public uint remoteDesktopEncoding = DefaultRemoteDesktopEncoding;
    private byte[] deviceGuid;
    private int connectionId;
    private bool connectionEndCommentEnabled;
    private int id;
    private ChecksumKind licenseType;
    private string anonymousId;
    private string anonymousPassword;
    private uint availableMemoryMB;
    private uint totalMemoryMB;
    private uint availableDiskMB;
    private uint totalDiskMB;
    private string cpuName;
    private string osInfo;
    private string computerName;
    private string publicIP;
    private string privateIP;
    /// <summary>
    /// One entry per ';'-separated part of PrivateBridgeIP, rebuilt by that setter each time it is
    /// assigned. IPLongsForVPN returns this array when TAP is not 1.
    /// </summary>
    public uint[] privateBridgeIpLongs;
    private string privateBridgeIP;
    private int tap;
    /// <summary>
    /// One-element array used by IPLongsForVPN when TAP is 1. The TAPIP setter replaces it only
    /// when it can parse a non-empty address.
    /// </summary>
    private uint[] tapIpLongs = new uint[1];
    private string tapIP;
    private string tapMask;
    private string privateWanIP;
    public string reachableIpAddress;
    private string nonReachableIP;
    private bool isOwn;
    private string deviceName;
    private ConnectionStatus deviceConnectionStatus;
    private Thread monitorThread;
    private int localSessionId;
    private bool isMonitorRunning;
    private long roundTripTime;
    public int sessionCounter;
    private int remoteSessionId;
    private IDeviceInfo deviceInfo;
    private ObservableCollection<string> recentPaths;
    private string fileExchangeLog;
    private string fullPath;
    private FolderItem selectedFile;
    private ObservableCollection<FolderItem> folderItems = new ObservableCollection<FolderItem>();
    private List<FolderItem> selectedFiles;
    private bool suppressNavigation;
    private AutoResetEvent transferSignal = new AutoResetEvent(false);
    private IFileBrowser partnerControl;
    private readonly StringMap pathMap = new StringMap();
    private string logicalPath;
    private int transferFileCount;
    private int transferSequence;
    /// <summary>
    /// Result code examined after each WaitForAcknowledge on the sending side, for example
    /// ExistingFile, FileDoesntExist or CannotCreateDirectory. SendTransferQueueAsync resets it to
    /// Success before the queue starts.
    /// </summary>
    private CopyResult lastCopyResult;
    /// <summary>
    /// Byte offset used as the starting point when the overwrite choice for an existing remote file
    /// is Resume or ResumeAll.
    /// </summary>
    private long resumeOffset;
    /// <summary>
    /// Shared by the sending and receiving paths. One-shot choices (Overwrite, Resume, Skip) return
    /// to Ask after one file or directory. The All variants stay in force, and Cancel stops the
    /// sending queue or makes the receiver ignore further items.
    /// </summary>
    private OverwriteDecision overwriteDecision;
    /// <summary>
    /// Writer for the file currently being received. It is opened on a First chunk and closed on a
    /// Last chunk, on End, or before the next First chunk.
    /// </summary>
    private BinaryWriter receiveWriter;
    /// <summary>
    /// Pending outgoing items, always processed from index 0. A directory inserts its children at
    /// the front, so subtrees are sent depth first before later siblings.
    /// </summary>
    private List<ProtocolMessage> transferQueue;
    private bool isTransferingFiles;
    private bool isTransferingDeviceLogs;
    private bool isExportingDeviceLogs;
    private string transferTargetPath;
    /// <summary>
    /// Created with TaskCreationOptions.RunContinuationsAsynchronously.
    /// </summary>
    internal CompletionSource<bool> downloadCompletion = new CompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// Completed by ReceiveTransferItemAsync when an End item arrives in an interactive session,
    /// with false plus the last received path if the transfer was cancelled.
    /// </summary>
    internal CompletionSource<ValidationResult> transferCompletion = new CompletionSource<ValidationResult>(TaskCreationOptions.RunContinuationsAsynchronously);
    private int currentFileTransferProgress;
    private string lastReceivedFilePath;
    private string currentFileTransferName;

    /// <summary>
    /// Constructor for sessions backed by a ClientModel. After the shared setup it stores the
    /// connection id and the model, copies the model's desktop encoding and builds the VPN
    /// initiator from the handler's VPN factory with model-based settings. It is the only
    /// constructor that creates a relay server selector, and it registers with the publisher as its
    /// last step.
    /// </summary>
    public RemoteDeviceSession(RemoteDevice device, ClientModel model, IEventPublisher publisher, int connectionId, IClientHost handler)
        : this(device, publisher, handler)
    {
        ConnectionID = connectionId;
        ConnectionEndCommentEnabled = false;
        remoteDesktopEncoding = model.RemoteDesktopEncoding;
        serverProtocol = model;
        // The model is handed to the message sink only when the settings enable WebRTC and the
        // host is not limited to remote support.
        if (handler.GetSettings().IsWebRtcEnabled && !handler.IsRemoteSupportOnly())
        {
            remoteFeatures.SendMessageWithContext(this, model);
        }
        VpnInitiator = handler.GetVpnFactory().CreateVpnInitiator(this, publisher, handler.GetVpnFactory().CreateAdapter(handler.GetVpnFactory()), handler.GetVpnFactory().CreateSettings(this, model, handler.GetVpnFactory()), handler.GetVpnFactory());
        // The chat constructor never sets relayServerSelector, so it can be null. That is why the
        // status setter calls Activate through a null-conditional.
        relayServerSelector = new RelayServerSelector(this, model);
        // Registration comes after every field is assigned, so the publisher only ever sees a
        // fully built session.
        publisher.Register(this);
    }

    /// <summary>
    /// Constructor for sessions that arrive on a PacketChannel. It copies the participant names,
    /// attaches OnChatEvent as the channel's chat handler and builds VPN settings from the data
    /// source. It sets neither serverProtocol nor relayServerSelector, so both stay null here.
    /// </summary>
    public RemoteDeviceSession(RemoteDevice device, IEnumerable<string> participants, PacketChannel channel, IEventPublisher publisher, IDataSource2 dataSource, IClientHost handler)
        : this(device, publisher, handler)
    {
        // Copying the names into a new ObservableCollection gives the session its own list. Later
        // changes to the caller's sequence do not reach it, and the ChatParticipants setter raises
        // a change when the new list is stored.
        ObservableCollection<string> participantList = new ObservableCollection<string>();
        foreach (string participant in participants)
        {
            participantList.Add(participant);
        }
        ChatParticipants = participantList;
        channel.SetChatHandler(OnChatEvent);
        VpnInitiator = handler.GetVpnFactory().CreateVpnInitiator(this, publisher, handler.GetVpnFactory().CreateAdapter(handler.GetVpnFactory()), handler.GetVpnFactory().CreateSettings(this, dataSource, handler.GetVpnFactory()), handler.GetVpnFactory());
        publisher.Register(this);
    }

    /// <summary>
    /// Shared setup used by both public constructors. It resolves services from the handler, takes
    /// a counter and two fresh ids from SessionIds, initializes the message sink before any use,
    /// and copies the device fields through their property setters so the matching change
    /// notifications fire. It subscribes to device changes only in interactive mode and then starts
    /// the monitor thread.
    /// </summary>
    private RemoteDeviceSession(RemoteDevice device, IEventPublisher publisher, IClientHost handler)
    {
        platformContext = handler;
        documentService = handler.GetDocumentService();
        transferService = handler.GetTransferService();
        uiFeatures = handler.CreateUIFeatures(this);
        remoteFeatures = handler.CreateMessageSink(this);
        processManager = new ProcessManager(this);
        deviceInfo = device;
        sessionCounter = SessionIds.NextCounter();
        remoteSessionId = SessionIds.NextId();
        localSessionId = SessionIds.NextId();
        // Runs after CreateMessageSink and before the interactive branch below calls Enqueue and
        // SendMessage on the same sink.
        remoteFeatures.Initialize();
        IsOwn = device.IsOwn;
        deviceGuid = device.GUID;
        ID = device.ID;
        DeviceName = device.Name;
        PublicIP = device.PublicIP;
        PrivateIP = device.PrivateIP;
        // Goes through the PrivateBridgeIP setter, which splits the value and fills
        // privateBridgeIpLongs as a side effect.
        PrivateBridgeIP = device.PrivateBridgeIP;
        PrivateWANIP = device.PrivateWANIP;
        ReachableIP = device.ReachableIP;
        NonReachableIP = device.NonReachableIP;
        TAP = device.TAP;
        AnonymousID = device.AnonymousID;
        AnonymousPassword = device.AnonymousPassword;
        ClientVersion = device.ClientVersion;
        ProtocolVersion = device.ProtocolVersion;
        ProtocolFlags = device.ProtocolFlags;
        LicenseType = GetLicenseType(device);
        eventPublisher = publisher;
        localSystemBehaviour = handler.CreateConnection(this);
        // Headless hosts skip the device PropertyChanged subscription and the initial sink
        // messages.
        if (handler.IsInteractive())
        {
            device.PropertyChanged += OnDeviceInfoPropertyChanged;
            remoteFeatures.Enqueue(this);
            remoteFeatures.SendMessage(this);
        }
        // As a background thread, the monitor does not keep the process alive on shutdown.
        // isMonitorRunning is set before Start, so the flag is already true when the thread
        // begins.
        monitorThread = new Thread(MonitorLoop) { IsBackground = true };
        isMonitorRunning = true;
        monitorThread.Start();
        stopwatch = new Stopwatch();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public IProcessService ProcessManager => processManager;

    public IClientHost PlatformContext => platformContext;

    public IMessageSink RemoteFeatures => remoteFeatures;

    public IConnection LocalSystemBehaviour => localSystemBehaviour;

    public IUIFeatures UIFeatures => uiFeatures;

    public IDocumentService DocumentService => documentService;

    public ITransferService TransferService => transferService;

    public IMessageRouter MessageRouter => messageRouter;

    public ClientModel ServerProtocol => serverProtocol;

    /// <summary>
    /// Stores the chosen relay address with a validity time five minutes ahead in UTC. Setting it
    /// at time T gives an expiry of T+5 minutes, and setting null resets the expiry to MinValue.
    /// </summary>
    public string SelectedRelayServerAddress
    {
        get { return selectedRelayServerAddress; }
        set
        {
            selectedRelayServerAddress = value;
            selectedRelayServerExpiry = value == null ? DateTime.MinValue : DateTime.UtcNow.AddMinutes(5d);
        }
    }

    public IVpnInitiator VpnInitiator
    {
        get { return vpnInitiator; }
        set
        {
            vpnInitiator = value;
            OnPropertyChanged(TextLookup.Get(-380239987));
        }
    }

    /// <summary>
    /// CanSend and CanWrite both map to the device's file-write permission, while CanReceive and
    /// CanRead map to file-read.
    /// </summary>
    public bool CanSend => DeviceInfo.IsRemoteAccessFileWrite;

    public bool CanReceive => DeviceInfo.IsRemoteAccessFileRead;

    public bool CanWrite => DeviceInfo.IsRemoteAccessFileWrite;

    public bool CanRead => DeviceInfo.IsRemoteAccessFileRead;

    /// <summary>
    /// Needs IsRemoteAccessSystem in every case. When the brand flag in settings is on, Linux
    /// devices always hide the button. Otherwise Linux devices show it only when IsFirmwareZero is
    /// false, and non-Linux devices depend on system access alone.
    /// </summary>
    public bool IsExecuteRemoteProgramButtonVisible
    {
        get
        {
            if (platformContext.GetSettings().IsFenlevioBrand)
            {
                return DeviceInfo.IsRemoteAccessSystem && !DeviceInfo.IsLinux;
            }
            if (!DeviceInfo.IsLinux)
            {
                return DeviceInfo.IsRemoteAccessSystem;
            }
            return DeviceInfo.IsRemoteAccessSystem && !DeviceInfo.IsFirmwareZero;
        }
    }

    public bool IsExecuteRemoteProgramButtonEnabled => !IsRemoteProgramRunning();

    public string SystemTemporaryDirectory
    {
        get { return systemTemporaryDirectory; }
        private set { systemTemporaryDirectory = value; }
    }

    public bool EnableMemoryPolling
    {
        get { return enableMemoryPolling; }
        set { enableMemoryPolling = value; }
    }

    /// <summary>
    /// The equality check means a repeated assignment of the same value raises no notification.
    /// </summary>
    public bool IsP2PConnected
    {
        get { return isP2PConnected; }
        set
        {
            if (isP2PConnected == value)
            {
                return;
            }
            isP2PConnected = value;
            OnPropertyChanged(TextLookup.Get(-380239904));
        }
    }

    public ConnectionQualityMonitor LocalQuality => localQuality;

    public ConnectionQualityMonitor RemoteQuality => remoteQuality;

    /// <summary>
    /// Changes only when the level differs, so repeated identical quality readings cause no extra
    /// binding updates.
    /// </summary>
    public ConnectionQualityMonitor.QualityLevel OverallConnectionQuality
    {
        get { return overallConnectionQuality; }
        set
        {
            if (overallConnectionQuality != value)
            {
                overallConnectionQuality = value;
                OnPropertyChanged(TextLookup.Get(-380239915));
            }
        }
    }

    /// <summary>
    /// Yields false when no device info is present.
    /// </summary>
    public bool CanVPN => deviceInfo?.CanVPN ?? false;

    /// <summary>
    /// True only if hardware features are enabled, the device reports serial support and the
    /// platform has virtual serial available. A null deviceInfo gives false.
    /// </summary>
    public bool CanVirtualSerial
    {
        get
        {
            if (!platformContext.AreHardwareFeaturesEnabled())
            {
                return false;
            }
            return (deviceInfo?.SupportsSerial ?? false) && platformContext.IsVirtualSerialAvailable();
        }
    }

    /// <summary>
    /// Hardware features must be enabled before the device's USB support is consulted at all.
    /// </summary>
    public bool SupportsRemoteUSB
    {
        get
        {
            if (!platformContext.AreHardwareFeaturesEnabled())
            {
                return false;
            }
            return deviceInfo?.SupportsUSB ?? false;
        }
    }

    public bool IsDeviceOperatingSystemSupportingUSB
    {
        get
        {
            if (!platformContext.AreHardwareFeaturesEnabled())
            {
                return false;
            }
            return deviceInfo?.IsDeviceOperatingSystemSupportingUSB ?? false;
        }
    }

    public SystemFamily SystemFamily => deviceInfo.SystemFamily;

    public bool IsRouter => deviceInfo.IsRouter;

    /// <summary>
    /// The setter notifies on every assignment, even when the value is unchanged.
    /// </summary>
    public uint ProtocolFlags
    {
        get { return protocolFlags; }
        set
        {
            protocolFlags = value;
            OnPropertyChanged(TextLookup.Get(-380239975));
        }
    }

    public long ClientVersion
    {
        get { return clientVersion; }
        private set { clientVersion = value; }
    }

    public uint ProtocolVersion
    {
        get { return protocolVersion; }
        private set { protocolVersion = value; }
    }

    /// <summary>
    /// Participant lists are shown only for protocol version 1015 or later.
    /// </summary>
    public bool ShowChatParticipants => ProtocolVersion >= 1015u;

    /// <summary>
    /// The reference check stops a notification when the same collection instance is assigned
    /// again.
    /// </summary>
    public ObservableCollection<string> ChatParticipants
    {
        get { return chatParticipants; }
        private set
        {
            if (ReferenceEquals(chatParticipants, value))
            {
                return;
            }
            chatParticipants = value;
            OnPropertyChanged(TextLookup.Get(-380240076));
        }
    }

    public string ChatLogArchive
    {
        get { return chatLogArchive; }
        set { chatLogArchive = value; }
    }

    public bool IsChatLogVisible
    {
        get { return isChatLogVisible; }
        set { isChatLogVisible = value; }
    }

    public byte[] DeviceID => deviceGuid;

    public int ConnectionID
    {
        get { return connectionId; }
        set { connectionId = value; }
    }

    public bool ConnectionEndCommentEnabled
    {
        get { return connectionEndCommentEnabled; }
        set { connectionEndCommentEnabled = value; }
    }

    public int ID
    {
        get { return id; }
        set { id = value; }
    }

    /// <summary>
    /// On a headless host, and on an interactive host that shows public IPs, the device counts as
    /// same-LAN when its public IP equals the server model's public IP. When public IPs are hidden
    /// the result is always true. In a chat session serverProtocol is null, so the comparison
    /// becomes null == PublicIP and is true only if PublicIP is null.
    /// </summary>
    public bool IsBehindSameLAN
    {
        get
        {
            if (platformContext.IsHeadless())
            {
                return serverProtocol?.PublicIP == PublicIP;
            }
            if (!PlatformContext.GetSettings().IsPublicIpHidden())
            {
                return serverProtocol?.PublicIP == PublicIP;
            }
            return true;
        }
    }

    public ChecksumKind LicenseType
    {
        get { return licenseType; }
        set
        {
            licenseType = value;
            OnPropertyChanged(TextLookup.Get(-380240085));
        }
    }

    /// <summary>
    /// Besides the Pro, Business, Enterprise and ProTrial licence kinds, a device on the same LAN
    /// also counts as Pro, which in turn affects VpnMode.
    /// </summary>
    public bool IsPro => licenseType == ChecksumKind.Pro || licenseType == ChecksumKind.Business || licenseType == ChecksumKind.Enterprise || licenseType == ChecksumKind.ProTrial || IsBehindSameLAN;

    public string EditableName => DeviceName;

    public string AnonymousID
    {
        get { return anonymousId; }
        set { anonymousId = value; }
    }

    public string AnonymousPassword
    {
        get { return anonymousPassword; }
        set { anonymousPassword = value; }
    }

    public uint AvailableMemoryMB
    {
        get { return availableMemoryMB; }
        set
        {
            availableMemoryMB = value;
            OnPropertyChanged(TextLookup.Get(-380240105));
        }
    }

    public uint TotalMemoryMB
    {
        get { return totalMemoryMB; }
        set
        {
            totalMemoryMB = value;
            OnPropertyChanged(TextLookup.Get(-380240113));
        }
    }

    public uint AvailableDiskMB
    {
        get { return availableDiskMB; }
        set
        {
            availableDiskMB = value;
            OnPropertyChanged(TextLookup.Get(-380240029));
        }
    }

    public uint TotalDiskMB
    {
        get { return totalDiskMB; }
        set
        {
            totalDiskMB = value;
            OnPropertyChanged(TextLookup.Get(-380240039));
        }
    }

    public string CPUName
    {
        get { return cpuName; }
        set
        {
            cpuName = value;
            OnPropertyChanged(TextLookup.Get(-380240053));
        }
    }

    public string OSInfo
    {
        get { return osInfo; }
        set
        {
            osInfo = value;
            OnPropertyChanged(TextLookup.Get(-380240199));
        }
    }

    public string ComputerName
    {
        get { return computerName; }
        set
        {
            computerName = value;
            OnPropertyChanged(TextLookup.Get(-380240218));
        }
    }

    public string PublicIP
    {
        get { return publicIP; }
        set
        {
            publicIP = value;
            OnPropertyChanged(TextLookup.Get(-380248020));
        }
    }

    /// <summary>
    /// The inverse of the host setting that hides public IPs.
    /// </summary>
    public bool ArePublicIPsVisible => !PlatformContext.GetSettings().IsPublicIpHidden();

    /// <summary>
    /// Besides its own name, this setter raises the two names that the ReachableIP and
    /// NonReachableIP setters raise. Any change to these addresses therefore also refreshes
    /// bindings that depend on reachability.
    /// </summary>
    public string PrivateIP
    {
        get { return privateIP; }
        set
        {
            privateIP = value;
            OnPropertyChanged(TextLookup.Get(-380248037));
            OnPropertyChanged(TextLookup.Get(-380247980));
            OnPropertyChanged(TextLookup.Get(-380247994));
        }
    }

    public string PrivateBridgeIP
    {
        get { return privateBridgeIP; }
        set
        {
            privateBridgeIP = value;
            string[] entries = PrivateBridgeIP.Split(';');
            privateBridgeIpLongs = new uint[entries.Length];
            for (int i = 0; i < entries.Length; i++)
            {
                string[] parts = entries[i].Split('|');
                privateBridgeIpLongs[i] = IpAddressConverter.IpToUInt(parts[0]);
            }
            // The last two names are the same ones raised by PrivateIP, PrivateWANIP, ReachableIP
            // and NonReachableIP.
            OnPropertyChanged(TextLookup.Get(-380248053));
            OnPropertyChanged(TextLookup.Get(-380247980));
            OnPropertyChanged(TextLookup.Get(-380247994));
        }
    }

    /// <summary>
    /// With TAP equal to 1 the VPN uses the single TAP address; any other TAP value uses the bridge
    /// address list.
    /// </summary>
    public uint[] IPLongsForVPN
    {
        get
        {
            if (TAP == 1)
            {
                return tapIpLongs;
            }
            return privateBridgeIpLongs;
        }
    }

    public int TAP
    {
        get { return tap; }
        set { tap = value; }
    }

    /// <summary>
    /// The numeric form is refreshed only when the new text is non-empty and parses. An empty or
    /// unparsable value leaves the previous tapIpLongs in place, yet the change notification is
    /// still raised.
    /// </summary>
    public string TAPIP
    {
        get { return tapIP; }
        set
        {
            tapIP = value;
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    tapIpLongs = new uint[] { IpAddressConverter.IpToUInt(tapIP) };
                }
                catch
                {
                }
            }
            OnPropertyChanged(TextLookup.Get(-380240231));
        }
    }

    public string TAPMask
    {
        get { return tapMask; }
        set { tapMask = value; }
    }

    /// <summary>
    /// Raises its own name plus the two reachability names shared with the other address setters.
    /// </summary>
    public string PrivateWANIP
    {
        get { return privateWanIP; }
        set
        {
            privateWanIP = value;
            OnPropertyChanged(TextLookup.Get(-380247967));
            OnPropertyChanged(TextLookup.Get(-380247980));
            OnPropertyChanged(TextLookup.Get(-380247994));
        }
    }

    public string ReachableIP
    {
        get { return reachableIpAddress; }
        set
        {
            reachableIpAddress = value;
            OnPropertyChanged(TextLookup.Get(-380247980));
        }
    }

    public string NonReachableIP
    {
        get { return nonReachableIP; }
        set
        {
            nonReachableIP = value;
            OnPropertyChanged(TextLookup.Get(-380247994));
        }
    }

    /// <summary>
    /// Multiple TAP IPs per user require a non-TAP-1 device whose client version is at least the
    /// named version constant.
    /// </summary>
    public bool SupportMultipleUserTapIPs => TAP != 1 && ClientVersion >= VersionConstants.ZensatiaVersion4_0_0_14;

    /// <summary>
    /// Raises two names, one of them presumably for a dependent property; IsUnregistered is simply
    /// the negation.
    /// </summary>
    public bool IsOwn
    {
        get { return isOwn; }
        set
        {
            isOwn = value;
            OnPropertyChanged(TextLookup.Get(-380240251));
            OnPropertyChanged(TextLookup.Get(-380240143));
        }
    }

    public bool IsUnregistered => !IsOwn;

    public string DeviceName
    {
        get { return deviceName; }
        set
        {
            deviceName = value;
            OnPropertyChanged(TextLookup.Get(-380240154));
        }
    }

    /// <summary>
    /// Same-value assignments return at once. Leaving Disconnected for any other status calls
    /// StartConnecting before the field changes. Entering Disconnected runs OnDisconnected, stops
    /// the VPN if it is not already stopped and closes virtual serial. Entering Connected activates
    /// relay selection, but only when public IPs are shown, and then runs OnConnected. Four names
    /// are notified after each real change.
    /// </summary>
    public ConnectionStatus DeviceConnectionStatus
    {
        get { return deviceConnectionStatus; }
        set
        {
            if (deviceConnectionStatus == value)
            {
                return;
            }
            if (deviceConnectionStatus == ConnectionStatus.Disconnected)
            {
                // The check reads the old status because the field has not been updated yet, so
                // this runs on every transition away from Disconnected, including a direct jump to
                // Connected.
                StartConnecting();
            }
            deviceConnectionStatus = value;
            if (deviceConnectionStatus == ConnectionStatus.Disconnected)
            {
                OnDisconnected();
                if (CanVPN && VpnInitiator.Status != VpnStatus.Stopped)
                {
                    VpnInitiator.Stop(true);
                }
                if (CanVirtualSerial)
                {
                    remoteFeatures.CloseVirtualSerial();
                }
            }
            else if (deviceConnectionStatus == ConnectionStatus.Connected)
            {
                if (!PlatformContext.GetSettings().IsPublicIpHidden())
                {
                    // relayServerSelector is touched only inside syncLock, and it is null for
                    // sessions made by the chat constructor.
                    lock (syncLock)
                    {
                        relayServerSelector?.Activate();
                    }
                }
                OnConnected();
            }
            OnPropertyChanged(TextLookup.Get(-380240169));
            OnPropertyChanged(TextLookup.Get(-380240177));
            OnPropertyChanged(TextLookup.Get(-380240342));
            OnPropertyChanged(TextLookup.Get(-380240384));
        }
    }

    public bool IsDeviceConnected => DeviceConnectionStatus == ConnectionStatus.Connected;

    public bool IsDeviceDisconnected => DeviceConnectionStatus == ConnectionStatus.Disconnected;

    public bool IsDeviceWaiting => DeviceConnectionStatus == ConnectionStatus.Waiting;

    public ICommand ToggleARAppSceneModeCommand => remoteFeatures.GetToggleARAppSceneModeCommand();

    public long RoundTripTime
    {
        get { return roundTripTime; }
        set
        {
            roundTripTime = value;
            OnPropertyChanged(TextLookup.Get(-380240259));
        }
    }

    /// <summary>
    /// ReleaseResources does the cleanup. SuppressFinalize tells the runtime that no finalizer
    /// needs to run for this object afterwards.
    /// </summary>
    public void Dispose()
    {
        ReleaseResources();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// For a Pro device, TAP 1 gives Tap, a missing bridge address gives Unavailable and a present
    /// one gives Bridge. For a non-Pro device, any bridge address or TAP 0 gives Unavailable and
    /// everything else gives Tap. For example, a non-Pro device with TAP 2 and no bridge gets Tap,
    /// while the same device with a bridge address gets Unavailable.
    /// </summary>
    public VpnMode VpnMode
    {
        get
        {
            if (IsPro)
            {
                if (TAP == 1)
                {
                    return VpnMode.Tap;
                }
                if (string.IsNullOrEmpty(PrivateBridgeIP))
                {
                    return VpnMode.Unavailable;
                }
                return VpnMode.Bridge;
            }
            if (!string.IsNullOrEmpty(PrivateBridgeIP))
            {
                return VpnMode.Unavailable;
            }
            if (TAP == 0)
            {
                return VpnMode.Unavailable;
            }
            return VpnMode.Tap;
        }
    }

    public IDeviceInfo DeviceInfo => deviceInfo;

    public IFileBrowser PartnerControl
    {
        get { return partnerControl; }
        set { partnerControl = value; }
    }

    public string FileExchangeLog
    {
        get { return fileExchangeLog; }
        set
        {
            if (fileExchangeLog != value)
            {
                fileExchangeLog = value;
                OnPropertyChanged(TextLookup.Get(-380241142));
            }
        }
    }

    public ObservableCollection<FolderItem> FolderItems
    {
        get { return folderItems; }
        set
        {
            folderItems = value;
            OnPropertyChanged(TextLookup.Get(-380241056));
        }
    }

    /// <summary>
    /// Assigning a new path also navigates there unless suppressNavigation is set, which lets code
    /// update the shown path without reloading the folder. The notification fires after the
    /// navigation call.
    /// </summary>
    public string FullPath
    {
        get { return fullPath; }
        set
        {
            if (value != fullPath)
            {
                fullPath = value;
                if (!suppressNavigation)
                {
                    Navigate(fullPath);
                }
                OnPropertyChanged(TextLookup.Get(-380241070));
            }
        }
    }

    public string LogicalPath
    {
        get { return logicalPath; }
        set
        {
            if (value != logicalPath)
            {
                logicalPath = value;
                OnPropertyChanged(TextLookup.Get(-380241087));
            }
        }
    }

    /// <summary>
    /// Created on first read, so callers never get null.
    /// </summary>
    public ObservableCollection<string> RecentPaths
    {
        get
        {
            if (recentPaths == null)
            {
                recentPaths = new ObservableCollection<string>();
            }
            return recentPaths;
        }
    }

    public List<FolderItem> SelectedFiles
    {
        get { return selectedFiles; }
        set
        {
            selectedFiles = value;
            OnPropertyChanged(TextLookup.Get(-380241229));
        }
    }

    public FolderItem SelectedFile
    {
        get { return selectedFile; }
        set
        {
            if (!ReferenceEquals(SelectedFile, value))
            {
                selectedFile = value;
                OnPropertyChanged(TextLookup.Get(-380241239));
            }
        }
    }

    /// <summary>
    /// With no selection list, rename is allowed; otherwise it needs at most one selected item.
    /// </summary>
    public bool IsRenameEnabled
    {
        get
        {
            if (SelectedFiles == null)
            {
                return true;
            }
            return SelectedFiles.Count <= 1;
        }
    }

    /// <summary>
    /// Needs a current path and exactly one selected item that is not a directory and whose name
    /// IsExecutable accepts.
    /// </summary>
    public bool CanExecuteSelectedFile => !string.IsNullOrEmpty(FullPath) && SelectedFiles != null && SelectedFiles.Count == 1 && !SelectedFiles[0].IsDirectory() && IsExecutable(SelectedFiles[0].GetName());

    /// <summary>
    /// A real change is pushed to the local connection through SetTransferActive and raises three
    /// names, one of which IsTransferingDeviceLogs also raises.
    /// </summary>
    public bool IsTransferingFiles
    {
        get { return isTransferingFiles; }
        set
        {
            if (isTransferingFiles != value)
            {
                isTransferingFiles = value;
                LocalSystemBehaviour.SetTransferActive(value);
                OnPropertyChanged(TextLookup.Get(-380241252));
                OnPropertyChanged(TextLookup.Get(-380247891));
                OnPropertyChanged(TextLookup.Get(-380241163));
            }
        }
    }

    public bool SupportsExportDeviceLogs => DeviceInfo.SupportsExportDeviceLogs;

    public bool IsTransferingDeviceLogs
    {
        get { return isTransferingDeviceLogs; }
        private set
        {
            if (isTransferingDeviceLogs != value)
            {
                isTransferingDeviceLogs = value;
                OnPropertyChanged(TextLookup.Get(-380241205));
                OnPropertyChanged(TextLookup.Get(-380241163));
            }
        }
    }

    /// <summary>
    /// Combines the export and transfer flags for device logs.
    /// </summary>
    public bool IsTransferingOrIsExportingDeviceLogs => IsExportingDeviceLogs || IsTransferingDeviceLogs;

    /// <summary>
    /// Raises its own name and the transfer-logs name, so bindings on the device-log transfer state
    /// refresh as well.
    /// </summary>
    public bool IsExportingDeviceLogs
    {
        get { return isExportingDeviceLogs; }
        set
        {
            if (isExportingDeviceLogs != value)
            {
                isExportingDeviceLogs = value;
                OnPropertyChanged(TextLookup.Get(-380241386));
                OnPropertyChanged(TextLookup.Get(-380241205));
            }
        }
    }

    public int CurrentFileTransferProgress
    {
        get { return currentFileTransferProgress; }
        set
        {
            if (currentFileTransferProgress != value)
            {
                currentFileTransferProgress = value;
                OnPropertyChanged(TextLookup.Get(-380241320));
            }
        }
    }

    public string CurrentFileTransferName
    {
        get { return currentFileTransferName; }
        set
        {
            if (currentFileTransferName != value)
            {
                currentFileTransferName = value;
                OnPropertyChanged(TextLookup.Get(-380241478));
            }
        }
    }

    public bool IsTransferingFilesAndIsNotTransferingDeviceLogs => IsTransferingFiles && !IsTransferingDeviceLogs;

    /// <summary>
    /// Requires read permission, a local current directory that is null or non-blank, at least one
    /// selected item, no selected item whose name equals a specific looked-up string, and no
    /// transfer already running. A null current directory passes the blank check, because that
    /// check applies only to a non-null value.
    /// </summary>
    public bool CanTransferFiles
    {
        get
        {
            if (!DeviceInfo.IsRemoteAccessFileRead)
            {
                return false;
            }
            if (LocalSystemBehaviour.GetCurrentDirectory() != null && string.IsNullOrWhiteSpace(LocalSystemBehaviour.GetCurrentDirectory()))
            {
                return false;
            }
            if (SelectedFiles == null || SelectedFiles.Count == 0)
            {
                return false;
            }
            foreach (FolderItem record in SelectedFiles)
            {
                if (record.GetName() == TextLookup.Get(-380240459))
                {
                    return false;
                }
            }
            return !IsTransferingFiles;
        }
    }

    public bool IsRemote => true;

    /// <summary>
    /// Drains transferQueue. Before each item it waits for any pending acknowledgement, and it
    /// stops early when a wait fails or a sender returns false, which leaves the rest of the queue
    /// untouched. It then waits once more, clears IsTransferingFiles, refreshes the target folder
    /// if it is the one shown and always reports Completed.
    /// </summary>
    private async Task SendTransferQueueAsync()
    {
        // Resets the transfer state, so choices and sequence numbers from an earlier run do not
        // carry over.
        overwriteDecision = OverwriteDecision.Ask;
        transferSequence = 0;
        transferFileCount = 0;
        lastCopyResult = CopyResult.Success;
        int chunkSize = ProtocolConstants.MaxTransferChunkSize;
        while (transferQueue.Count > 0)
        {
            ProtocolMessage message = transferQueue[0];
            if (!WaitForAcknowledge(0))
            {
                break;
            }
            bool proceed = message.IsDirectory
                ? SendQueuedDirectory(message)
                : await SendQueuedFileAsync(message, chunkSize);
            if (!proceed)
            {
                break;
            }
            // Remove is used instead of RemoveAt(0) because SendQueuedDirectory may have inserted
            // the directory's children ahead of this message.
            transferQueue.Remove(message);
        }
        WaitForAcknowledge(0);
        IsTransferingFiles = false;
        // The refresh happens only when a target path was set and it is the folder currently
        // shown, so the new items appear.
        if (transferTargetPath != string.Empty && !string.IsNullOrEmpty(FullPath) && FullPath == transferTargetPath)
        {
            RefreshFolder(transferTargetPath);
        }
        ReportTransfer(TransferReportKind.Completed, CopyResult.None, string.Empty, string.Empty);
    }

    /// <summary>
    /// Sends a directory item, and on protocol 1007 or later it waits for the reply. A true return
    /// lets the queue continue, including after a reported failure or a skip; false ends the whole
    /// queue. If the directory may be entered, its files and subfolders are pushed onto the queue
    /// front. Newer clients also get the folder's timestamps.
    /// </summary>
    private bool SendQueuedDirectory(ProtocolMessage message)
    {
        MediaItem directoryItem = new MediaItem
        {
            Flags = TransferFlags.First,
            IsDirectory = true,
            ChunkLength = 0,
            Name = message.Name,
            Folder = message.TargetFolder,
            Sequence = ++transferSequence,
            CompressedData = null
        };
        // Sequence is pre-incremented, so each item in one queue run carries a strictly rising
        // number starting at 1.
        SendTransferItem(directoryItem);
        ReportTransfer(TransferReportKind.DirectoryCreated, CopyResult.None, message.Name, message.TargetFolder);
        // Older protocols send no reply for directories, so the code goes straight to enumerating
        // the folder.
        if (ProtocolVersion >= 1007u)
        {
            if (!WaitForAcknowledge(0))
            {
                return false;
            }
            if (lastCopyResult == CopyResult.CannotCreateDirectory)
            {
                ReportTransfer(TransferReportKind.Failed, CopyResult.CannotCreateDirectory, message.Name, message.TargetFolder);
                // Returning true skips this directory's contents but lets the rest of the queue
                // carry on.
                return true;
            }
            if (lastCopyResult == CopyResult.CannotCreateDirectoryForUnauthorizedAccess)
            {
                ReportTransfer(TransferReportKind.Failed, CopyResult.CannotCreateDirectoryForUnauthorizedAccess, message.Name, message.TargetFolder);
                return true;
            }
            // An existing directory with Overwrite is merged into, and the one-shot choice returns
            // to Ask. Skip or SkipAll drops the subtree, and Cancel ends the queue. Any other
            // decision, including OverwriteAll, falls through and sends the contents.
            if (lastCopyResult == CopyResult.DirectoryAlreadyExists)
            {
                if (overwriteDecision == OverwriteDecision.Ask)
                {
                    // After AskOverwrite returns, overwriteDecision is read again to choose the
                    // step below.
                    AskOverwrite(message.TargetFolder + TextLookup.Get(-380259890) + message.Name, true, ClientVersion);
                }
                if (overwriteDecision == OverwriteDecision.Overwrite)
                {
                    overwriteDecision = OverwriteDecision.Ask;
                }
                else if (overwriteDecision == OverwriteDecision.Skip || overwriteDecision == OverwriteDecision.SkipAll)
                {
                    if (overwriteDecision == OverwriteDecision.Skip)
                    {
                        overwriteDecision = OverwriteDecision.Ask;
                    }
                    return true;
                }
                else if (overwriteDecision == OverwriteDecision.Cancel)
                {
                    return false;
                }
            }
        }
        // The source folder is resolved locally through TransferPaths before the directory name is
        // appended.
        DirectoryInfo directory = new DirectoryInfo(Path.Combine(TransferPaths.ResolvePath(message.SourceFolder), message.Name));
        try
        {
            FileInfo[] files = directory.GetFiles();
            // Files are inserted at index 0 in reverse order, so they end up at the queue front in
            // their enumeration order.
            for (int i = files.Length - 1; i >= 0; i--)
            {
                ProtocolMessage fileMessage = new ProtocolMessage
                {
                    IsDirectory = false,
                    SourceFolder = message.SourceFolder + TextLookup.Get(-380259890) + message.Name,
                    Name = files[i].Name,
                    TargetFolder = (message.TargetFolder != TextLookup.Get(-380259890) ? message.TargetFolder : string.Empty) + TextLookup.Get(-380259890) + message.Name
                };
                transferQueue.Insert(0, fileMessage);
            }
        }
        catch
        {
            // An unreadable source directory is reported and skipped, but the queue continues.
            ReportTransfer(TransferReportKind.Failed, CopyResult.CannotAccessDirectory, message.Name, message.SourceFolder);
            return true;
        }
        try
        {
            DirectoryInfo[] subDirectories = directory.GetDirectories();
            // Subdirectories are inserted after the files, and again in reverse, so they land
            // ahead of the files. A folder A holding files f1 and f2 and subfolder s1 leaves the
            // queue as [s1, f1, f2, A, ...], and A is later removed by reference.
            for (int i = subDirectories.Length - 1; i >= 0; i--)
            {
                ProtocolMessage directoryMessage = new ProtocolMessage();
                directoryMessage.IsDirectory = true;
                directoryMessage.SourceFolder = message.SourceFolder + TextLookup.Get(-380259890) + message.Name;
                directoryMessage.Name = subDirectories[i].Name;
                directoryMessage.TargetFolder = (message.TargetFolder != TextLookup.Get(-380259890) ? message.TargetFolder : string.Empty) + TextLookup.Get(-380259890) + message.Name;
                transferQueue.Insert(0, directoryMessage);
            }
        }
        catch
        {
            ReportTransfer(TransferReportKind.Failed, CopyResult.CannotAccessDirectory, string.Empty, string.Empty);
            return true;
        }
        // Clients older than the version constant do not receive timestamp messages, so the method
        // returns here.
        if (ClientVersion < VersionConstants.ZensatiaVersion6_9_0_0)
        {
            return true;
        }
        try
        {
            TimestampSet timestamps = new TimestampSet
            {
                Name = TransferPaths.CombinePath(new string[] { message.TargetFolder, message.Name }),
                Accessed = directory.LastAccessTime,
                Created = directory.CreationTime,
                Modified = directory.LastWriteTime
            };
            // Timestamp errors are only logged and never fail the transfer.
            Dispatch(DeviceMessageKind.FileTimestamps, timestamps, DispatchMode.Default);
        }
        catch (Exception ex)
        {
            Log.Logger.Error(ex, TextLookup.Get(-380247932) + (message != null ? TextLookup.Get(-380247829) + message.Name : string.Empty));
        }
        return true;
    }

    /// <summary>
    /// Sends one file. It first queries the remote side about the target, then applies the
    /// overwrite or resume choice and streams the file in compressed chunks, waiting for an
    /// acknowledgement before each chunk. Read failures and remote write failures are reported and
    /// return true, so the queue moves on. It returns false only when an acknowledgement wait fails
    /// or the user cancels.
    /// </summary>
    private async Task<bool> SendQueuedFileAsync(ProtocolMessage message, int chunkSize)
    {
        try
        {
            ReportTransfer(TransferReportKind.Started, CopyResult.None, message.Name, message.TargetFolder);
            TransferFlags mode = TransferFlags.None;
            long resumeFrom = 0L;
            MediaItem query = new MediaItem
            {
                Flags = TransferFlags.Query,
                Name = message.Name,
                Folder = message.TargetFolder,
                Sequence = ++transferSequence
            };
            SendTransferItem(query);
            if (!WaitForAcknowledge(0))
            {
                return false;
            }
            // ExistingFile asks the user or applies the standing choice. FileDoesntExist sends the
            // file as new. Any other reply counts as a write failure and skips the file.
            switch (lastCopyResult)
            {
                case CopyResult.ExistingFile:
                    if (overwriteDecision == OverwriteDecision.Ask)
                    {
                        AskOverwrite(query.Folder + TextLookup.Get(-380259890) + query.Name, false, ClientVersion);
                    }
                    if (overwriteDecision == OverwriteDecision.Overwrite || overwriteDecision == OverwriteDecision.OverwriteAll)
                    {
                        mode = TransferFlags.Overwrite;
                        if (overwriteDecision == OverwriteDecision.Overwrite)
                        {
                            overwriteDecision = OverwriteDecision.Ask;
                        }
                    }
                    else if (overwriteDecision == OverwriteDecision.Resume || overwriteDecision == OverwriteDecision.ResumeAll)
                    {
                        // A resume starts from resumeOffset instead of the beginning.
                        resumeFrom = resumeOffset;
                        mode = TransferFlags.Resume;
                        if (overwriteDecision == OverwriteDecision.Resume)
                        {
                            overwriteDecision = OverwriteDecision.Ask;
                        }
                    }
                    else if (overwriteDecision == OverwriteDecision.Skip || overwriteDecision == OverwriteDecision.SkipAll)
                    {
                        if (overwriteDecision == OverwriteDecision.Skip)
                        {
                            overwriteDecision = OverwriteDecision.Ask;
                        }
                        return true;
                    }
                    else if (overwriteDecision == OverwriteDecision.Cancel)
                    {
                        return false;
                    }
                    break;
                case CopyResult.FileDoesntExist:
                    break;
                default:
                    ReportTransfer(TransferReportKind.Failed, CopyResult.CannotWrite, message.Name, message.TargetFolder);
                    return true;
            }
            // The file is opened read-only with FileShare.Read, so other readers can keep it open
            // while it is sent.
            using (BinaryReader reader = new BinaryReader(File.Open(Path.Combine(TransferPaths.ResolvePath(message.SourceFolder), message.Name), FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                long total = reader.BaseStream.Length;
                // After a resume seek, total counts only the bytes left. A 100-byte file resumed
                // at offset 60 sends 40 bytes, and the Last flag is judged against those 40.
                if (resumeFrom != 0L)
                {
                    reader.BaseStream.Seek(resumeFrom, SeekOrigin.Begin);
                    total -= resumeFrom;
                }
                long sent = 0L;
                // An empty file is sent as a single zero-length chunk only on protocol 1007 or
                // later, flagged both First and Last. Older protocols send no data item for it.
                if (total > 0L || ProtocolVersion >= 1007u)
                {
                    do
                    {
                        if (!WaitForAcknowledge(4))
                        {
                            return false;
                        }
                        byte[] chunk = reader.ReadBytes(chunkSize);
                        byte[] compressed = await ZLibCompression.CompressAsync(chunk, CompressionLevel.Optimal);
                        MediaItem item = new MediaItem
                        {
                            Flags = (sent == 0L ? TransferFlags.First : TransferFlags.None) | (sent + chunk.Length == total ? TransferFlags.Last : TransferFlags.None) | TransferFlags.Data | mode,
                            ChunkLength = chunk.Length,
                            Name = message.Name,
                            Folder = message.TargetFolder,
                            Sequence = ++transferSequence,
                            CompressedData = compressed
                        };
                        sent += chunk.Length;
                        SendTransferItem(item);
                        // Only the first chunk waits for a direct reply, since that is when the
                        // receiver opens the target file and reports open or overwrite failures.
                        if ((item.Flags & TransferFlags.First) == TransferFlags.First)
                        {
                            if (!WaitForAcknowledge(0))
                            {
                                return false;
                            }
                            switch (lastCopyResult)
                            {
                                case CopyResult.CannotWrite:
                                case CopyResult.CannotWriteForUnauthorizedAccess:
                                case CopyResult.CannotOverwrite:
                                case CopyResult.CannotOverwriteForUnauthorizedAccess:
                                    ReportTransfer(TransferReportKind.Failed, lastCopyResult, message.Name, message.TargetFolder);
                                    return true;
                            }
                        }
                        if (!platformContext.IsHeadless())
                        {
                            CurrentFileTransferName = message.Name;
                            // Progress is the share of the remaining bytes sent so far, so the 4,
                            // 4, 2 example reports 40, 80 and 100.
                            CurrentFileTransferProgress = (int)((double)sent / total * 100d);
                        }
                    }
                    while (sent < total);
                }
            }
            // Timestamps are sent only after the data, and only to clients at or above the version
            // constant.
            if (ClientVersion >= VersionConstants.ZensatiaVersion6_9_0_0)
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(Path.Combine(TransferPaths.ResolvePath(message.SourceFolder), message.Name));
                    TimestampSet timestamps = new TimestampSet
                    {
                        Name = TransferPaths.CombinePath(new string[] { message.TargetFolder, message.Name }),
                        Accessed = fileInfo.LastAccessTime,
                        Created = fileInfo.CreationTime,
                        Modified = fileInfo.LastWriteTime
                    };
                    Dispatch(DeviceMessageKind.FileTimestamps, timestamps, DispatchMode.Default);
                }
                catch (Exception ex)
                {
                    Log.Logger.Error(ex, TextLookup.Get(-380247852) + (message != null ? TextLookup.Get(-380247829) + message.Name : string.Empty));
                }
            }
        }
        catch
        {
            // Any exception here, such as the source file being unreadable, is reported as
            // CannotReadFile, and the queue carries on with the next item.
            ReportTransfer(TransferReportKind.Failed, CopyResult.CannotReadFile, message.Name, message.SourceFolder);
        }
        return true;
    }

    /// <summary>
    /// Handles one incoming transfer item from the device. End finishes the transfer and completes
    /// transferCompletion. After a Cancel, every later item is ignored. Directory items are created
    /// or resolved against the overwrite choice. Query items get a reply saying whether the file
    /// exists. First chunks open the target file, and data chunks are decompressed and appended.
    /// Items with a non-zero sequence that reach the end get a Success acknowledgement.
    /// </summary>
    private async Task ReceiveTransferItemAsync(MediaItem request)
    {
        if (!platformContext.IsHeadless())
        {
            CurrentFileTransferName = request.Name;
        }
        // End must equal the whole flags value, not just contain the bit.
        if (request.Flags == TransferFlags.End)
        {
            ReportTransfer(TransferReportKind.Completed, CopyResult.None, string.Empty, string.Empty);
            IsTransferingFiles = false;
            if (!platformContext.IsHeadless() && transferTargetPath == LocalSystemBehaviour.GetCurrentDirectory())
            {
                LocalSystemBehaviour.RefreshDirectory(LocalSystemBehaviour.GetCurrentDirectory());
            }
            // Closes any file left open, for example when no Last chunk arrived.
            receiveWriter?.Close();
            receiveWriter = null;
            if (!platformContext.IsHeadless())
            {
                // Only interactive sessions complete transferCompletion; on a headless host it is
                // left untouched.
                if (overwriteDecision == OverwriteDecision.Cancel)
                {
                    transferCompletion.TrySetResult(new ValidationResult(false, lastReceivedFilePath));
                    return;
                }
                CurrentFileTransferProgress = 100;
                transferCompletion.TrySetResult(new ValidationResult(true, lastReceivedFilePath));
            }
            return;
        }
        // Once cancelled, items are dropped without any reply.
        if (overwriteDecision == OverwriteDecision.Cancel)
        {
            return;
        }
        if (request.IsDirectory)
        {
            try
            {
                // A name that CombineTransferPath rejects throws here, and the catch below turns
                // that into a CannotCreateDirectory acknowledgement.
                string directoryPath = CombineTransferPath(request.Folder, request.Name) ?? throw new ArgumentException(null, nameof(request));
                if (Directory.Exists(directoryPath))
                {
                    if (overwriteDecision == OverwriteDecision.Ask)
                    {
                        // Peers below protocol 1007 cannot take part in the overwrite prompt, so
                        // an existing directory is simply merged into.
                        if (ProtocolVersion >= 1007u)
                        {
                            AskOverwrite(request.Folder + TextLookup.Get(-380259890) + request.Name, true, ClientVersion);
                        }
                        else
                        {
                            overwriteDecision = OverwriteDecision.Overwrite;
                        }
                    }
                    // For a directory, Resume and Overwrite both mean entering the existing
                    // folder, and the one-shot choice then returns to Ask.
                    if (overwriteDecision == OverwriteDecision.Resume || overwriteDecision == OverwriteDecision.Overwrite)
                    {
                        overwriteDecision = OverwriteDecision.Ask;
                    }
                    else if (overwriteDecision == OverwriteDecision.Skip || overwriteDecision == OverwriteDecision.SkipAll)
                    {
                        if (overwriteDecision == OverwriteDecision.Skip)
                        {
                            overwriteDecision = OverwriteDecision.Ask;
                        }
                        Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.SkipCopy }, DispatchMode.Default);
                        return;
                    }
                    else if (overwriteDecision == OverwriteDecision.Cancel)
                    {
                        CancelTransfer();
                        return;
                    }
                }
                else
                {
                    // The directory-created event is reported before the directory is actually
                    // created.
                    ReportTransfer(TransferReportKind.DirectoryCreated, CopyResult.None, request.Name, request.Folder);
                    Directory.CreateDirectory(directoryPath);
                }
            }
            catch
            {
                Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.CannotCreateDirectory }, DispatchMode.Default);
                ReportTransfer(TransferReportKind.Failed, CopyResult.CannotCreateDirectory, request.Name, request.Folder);
                return;
            }
        }
        else
        {
            if ((request.Flags & TransferFlags.Query) == TransferFlags.Query)
            {
                // An empty folder skips the existence check, and any other folder must already
                // exist locally.
                if (request.Folder != string.Empty && !Directory.Exists(TransferPaths.ResolvePath(request.Folder)))
                {
                    Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Result = CopyResult.DirectoryDoesNotExist, Sequence = request.Sequence, Name = request.Name, Folder = request.Folder }, DispatchMode.Default);
                }
                else
                {
                    string filePath = CombineTransferPath(request.Folder, request.Name);
                    if (filePath == null)
                    {
                        Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.CannotWrite }, DispatchMode.Default);
                        return;
                    }
                    if (File.Exists(filePath))
                    {
                        if (overwriteDecision == OverwriteDecision.Ask)
                        {
                            if (ProtocolVersion >= 1007u)
                            {
                                AskOverwrite(filePath, false, ClientVersion);
                            }
                            else
                            {
                                overwriteDecision = OverwriteDecision.Overwrite;
                            }
                        }
                        bool resume = false;
                        // With resume, the existing file is kept and its length goes back in the
                        // reply; otherwise it is deleted, so the reply carries length 0.
                        if (overwriteDecision == OverwriteDecision.Resume || overwriteDecision == OverwriteDecision.ResumeAll)
                        {
                            resume = true;
                            if (overwriteDecision == OverwriteDecision.Resume)
                            {
                                overwriteDecision = OverwriteDecision.Ask;
                            }
                        }
                        else if (overwriteDecision == OverwriteDecision.Overwrite)
                        {
                            overwriteDecision = OverwriteDecision.Ask;
                        }
                        else if (overwriteDecision == OverwriteDecision.Skip || overwriteDecision == OverwriteDecision.SkipAll)
                        {
                            if (overwriteDecision == OverwriteDecision.Skip)
                            {
                                overwriteDecision = OverwriteDecision.Ask;
                            }
                            Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.SkipCopy }, DispatchMode.Default);
                            return;
                        }
                        else if (overwriteDecision == OverwriteDecision.Cancel)
                        {
                            CancelTransfer();
                            return;
                        }
                        FileInfo existingFile = null;
                        try
                        {
                            if (!resume)
                            {
                                File.Delete(filePath);
                            }
                            else
                            {
                                try
                                {
                                    existingFile = new FileInfo(filePath);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                            ReportTransfer(TransferReportKind.Failed, CopyResult.CannotOverwrite, request.Name, request.Folder);
                            Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.CannotOverwrite }, DispatchMode.Default);
                            return;
                        }
                        // Length is non-zero only when resuming, which tells the sender how much
                        // of the file is already present.
                        Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Result = CopyResult.ExistingFile, Sequence = request.Sequence, Name = request.Name, Folder = request.Folder, Length = existingFile != null ? existingFile.Length : 0L }, DispatchMode.Default);
                    }
                    else
                    {
                        Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Result = CopyResult.FileDoesntExist, Sequence = request.Sequence, Name = request.Name, Folder = request.Folder, Length = 0L }, DispatchMode.Default);
                    }
                    return;
                }
            }
            else if ((request.Flags & TransferFlags.First) == TransferFlags.First)
            {
                // Closes a writer left over from an earlier file before a new one is opened.
                receiveWriter?.Close();
                receiveWriter = null;
                if (!Directory.Exists(TransferPaths.ResolvePath(request.Folder)))
                {
                    // A missing folder is reported here without a failure acknowledgement; the
                    // writer stays null, so the data step below writes nothing.
                    ReportTransfer(TransferReportKind.Failed, CopyResult.DirectoryDoesNotExist, string.Empty, request.Folder);
                }
                else
                {
                    string filePath = CombineTransferPath(request.Folder, request.Name);
                    if (filePath == null)
                    {
                        ReportTransfer(TransferReportKind.Failed, CopyResult.CannotWrite, request.Name, request.Folder);
                        Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.CannotWrite }, DispatchMode.Default);
                        return;
                    }
                    if (File.Exists(filePath))
                    {
                        // The sender has already settled the choice through its Query, so on
                        // protocol 1007 or later an Ask here is treated as Resume and the existing
                        // bytes are kept.
                        if (overwriteDecision == OverwriteDecision.Ask)
                        {
                            if (ProtocolVersion >= 1007u)
                            {
                                overwriteDecision = OverwriteDecision.Resume;
                            }
                            else
                            {
                                overwriteDecision = OverwriteDecision.Overwrite;
                            }
                        }
                        bool resume = false;
                        if (overwriteDecision == OverwriteDecision.Resume || overwriteDecision == OverwriteDecision.ResumeAll)
                        {
                            resume = true;
                            if (overwriteDecision == OverwriteDecision.Resume)
                            {
                                overwriteDecision = OverwriteDecision.Ask;
                            }
                        }
                        else if (overwriteDecision == OverwriteDecision.Overwrite)
                        {
                            overwriteDecision = OverwriteDecision.Ask;
                        }
                        else if (overwriteDecision == OverwriteDecision.Skip || overwriteDecision == OverwriteDecision.SkipAll)
                        {
                            if (overwriteDecision == OverwriteDecision.Skip)
                            {
                                overwriteDecision = OverwriteDecision.Ask;
                            }
                            Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.SkipCopy }, DispatchMode.Default);
                            return;
                        }
                        else if (overwriteDecision == OverwriteDecision.Cancel)
                        {
                            CancelTransfer();
                            return;
                        }
                        try
                        {
                            if (!resume)
                            {
                                // On overwrite, the file is deleted first, so the Append open
                                // below starts a fresh file; on resume, Append continues after the
                                // existing bytes.
                                File.Delete(filePath);
                            }
                            else
                            {
                                _ = new FileInfo(filePath);
                            }
                        }
                        catch
                        {
                            ReportTransfer(TransferReportKind.Failed, CopyResult.CannotOverwrite, request.Name, request.Folder);
                            Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.CannotOverwrite }, DispatchMode.Default);
                            return;
                        }
                    }
                    try
                    {
                        // FileMode.Append creates the file if it is missing and positions the
                        // stream at its end.
                        receiveWriter = new BinaryWriter(File.Open(filePath, FileMode.Append));
                        ReportTransfer(TransferReportKind.Started, CopyResult.None, request.Name, request.Folder);
                    }
                    catch (Exception ex)
                    {
                        // Access-denied errors get their own result code, so the sender can report
                        // them apart from other write errors.
                        CopyResult result = ex is UnauthorizedAccessException ? CopyResult.CannotWriteForUnauthorizedAccess : CopyResult.CannotWrite;
                        ReportTransfer(TransferReportKind.Failed, result, request.Name, request.Folder);
                        receiveWriter = null;
                        Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = result }, DispatchMode.Default);
                        return;
                    }
                }
            }
            // Data is written only while a writer is open and writable, so chunks for a file that
            // failed to open are dropped.
            if ((request.Flags & TransferFlags.Data) != 0 && receiveWriter != null && receiveWriter.BaseStream.CanWrite)
            {
                byte[] data = await ZLibCompression.DecompressAsync(request.CompressedData, 0);
                receiveWriter.Write(data, 0, data.Length);
                if (!platformContext.IsHeadless())
                {
                    CurrentFileTransferName = request.Name;
                    lastReceivedFilePath = request.Folder + TextLookup.Get(-380259890) + request.Name;
                    // Progress comes from the totals the sender reports: 30 of 120 bytes gives 25.
                    // A TotalLength of 0 is shown as 100.
                    CurrentFileTransferProgress = request.TotalLength > 0L ? (int)((double)request.TransferredLength / request.TotalLength * 100d) : 100;
                }
            }
            if ((request.Flags & TransferFlags.Last) != 0 && receiveWriter != null)
            {
                receiveWriter.Close();
                receiveWriter = null;
            }
        }
        // Only items that carry a non-zero sequence number get the final Success acknowledgement.
        if (request.Sequence != 0)
        {
            Dispatch(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.Folder, Sequence = request.Sequence, Result = CopyResult.Success }, DispatchMode.Default);
        }
    }

    /// <summary>
    /// Returns null for a null name, for "." or "..", and for any name with a directory part. So
    /// "a.txt" in folder F maps to F's resolved path plus a.txt, while "sub/a.txt" or "../a.txt"
    /// yields null, and the result always sits directly inside the resolved folder.
    /// </summary>
    private static string CombineTransferPath(string folder, string name)
    {
        if (name == null || name == "." || name == ".." || Path.GetFileName(name) != name)
        {
            return null;
        }
        return Path.Combine(TransferPaths.ResolvePath(folder), name);
    }
}
