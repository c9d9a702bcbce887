/*
 * VPN connection built over a remote device session. The constructor subscribes to endpoint and
 * session events and creates the batch queue, the inbound and outbound channel registries and a
 * traffic monitor. That monitor takes the platform watcher. Last, the constructor starts a
 * background worker thread. Progress is derived from the VPN status, and connection phases are
 * tracked by ConnectionState.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Google.Protobuf;
using Serilog;

internal sealed partial class TunnelConnection : VpnConnectionBase
{
    public TrafficMonitor statistics
    {
        get => trafficMonitor;
        set => trafficMonitor = value;
    }

    public override int ConnectionProgress
    {
        // Scales the status's numeric value against Connected with integer division; for example,
        // a status whose value is half of Connected's reports 50, and Connected itself reports
        // 100.
        get => (int)GetVpnStatus() * 100 / (int)VpnStatus.Connected;
        // Assignments are ignored; the value is always computed from the status.
        set { }
    }

    public override VpnConnectResult ErrorCode => errorCode;

    public override HostEndpoint VpnDisconnection => disconnection;

    public TunnelConnection(RemoteDeviceSession session, IEventPublisher publisher, DeviceDescriptor device, IEventSource source, IVpnFactory codec)
        : base(session, publisher, device, codec)
    {
        syncRoot = new object();
        eventSource = source;
        eventSource.Subscribe(new EventHandler<VpnEndpointEventArgs>(OnVpnEndpointEvent));
        eventSource.Subscribe(new EventHandler<SessionEventArgs>(OnSessionEvent));
        batchQueue = new BatchQueue();
        inboundChannels = new ChannelRegistry();
        outboundChannels = new ChannelRegistry();
        statistics = new TrafficMonitor(session.PlatformContext.GetWatcher());
        sessionSeed = ConnectionClock.NewSeed();
        workerThread = new Thread(RunWorker)
        {
            IsBackground = true,
        };
        // Started after every field above is assigned, so the worker begins with initialized
        // queues and registries.
        workerThread.Start();
    }

    private MessageHandler messageHandler;
    private IMessageConnection transport;
    private System.Net.IPEndPoint? remoteEndPoint;
    private int retryCount;
    private Thread receiveThread;
    private int sessionSeed;
    private byte[] keyMaterial = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
    private Thread workerThread;
    private bool stopRequested;
    private VpnStatus status;
    private RoutingInfo routingInfo;
    private uint[] localRoutes;
    private uint[] remoteRoutes;
    private IEventSource? eventSource;
    private VpnConnectResult errorCode;
    private bool errorReported;
    private BatchQueue? batchQueue;
    private ChannelRegistry? inboundChannels;
    private ChannelRegistry? outboundChannels;
    private TrafficMonitor? trafficMonitor;
    private uint[] firewallRules;
    private bool routingRulesApplied;
    private bool hasRoutingRules;
    private bool ipAssigned;
    private bool isStarted;
    private List<MeasureEntry> measurements = [];
    /// <summary>
    /// An explicit start value is needed because the enum's zero value is CS_Failed.
    /// </summary>
    private ConnectionState connectionState = ConnectionState.CS0_Stopped;
    private readonly HostEndpoint disconnection;
    private bool isDisposed;
    private readonly object syncRoot;

    public enum ConnectionState
    {
        /// <summary>
        /// First member, so it is the zero and default value of ConnectionState.
        /// </summary>
        CS_Failed,
        CS0_Stopped,
        CS1_ConnectingP2P,
        CS2_ObtainingRoutingRules,
        CS31_ExchangingFirewallRules,
        CS32_SetIP,
        CS33_StartingUp,
        CS4_Connected,
    }
}
