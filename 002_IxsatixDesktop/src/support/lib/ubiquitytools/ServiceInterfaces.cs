internal sealed partial class ServiceException : System.ApplicationException {
    private ResultCode code;
    /// <summary>
    /// Builds the exception text by joining the message, a looked-up separator string and the
    /// detail, then stores the result code separately so callers can branch on it without parsing
    /// the text.
    /// </summary>
    public ServiceException(string message, string detail, ResultCode resultCode) : base(string.Concat(message, TextLookup.GetString(-380258596), detail)) {
        SetCode(resultCode);
    }
    /// <summary>
    /// Passes the message to the base exception unchanged and records the given result code.
    /// </summary>
    public ServiceException(string message, ResultCode resultCode) : base(message) {
        SetCode(resultCode);
    }
    /// <summary>
    /// Chains to the two-argument constructor, so an exception built from a message alone always
    /// carries ResultCode.Failure.
    /// </summary>
    public ServiceException(string message) : this(message, ResultCode.Failure) {
    }
}
internal sealed class SessionEventArgs : System.EventArgs {
    private readonly TunnelState state;
    private readonly string message;
    public SessionEventArgs(TunnelState state, string message) {
        this.state = state;
        this.message = message;
    }
}
internal sealed class StringMap {
    /// <summary>
    /// Uses the default string comparer, so keys are matched by ordinal, case-sensitive comparison.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
    public StringMap() {
    }
}
internal sealed partial class JwtSessionClient : IRemoteStore, System.IDisposable, System.IAsyncDisposable {
    /// <summary>
    /// Set to null by DisposeAsync; LoginAsync treats a null model as disposed and throws
    /// ObjectDisposedException.
    /// </summary>
    private ClientModel model;
    private readonly IRequestDispatcher dispatcher;
    private readonly IPolicyService policyService;
    private readonly IClientHost host;
    private string token;
    private bool isActive;
    private bool isRefreshing;
    private bool disposed;
    /// <summary>
    /// Indexes routes by numeric id, alongside the byte-key index below.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, RoutePair> routesById = new System.Collections.Generic.Dictionary<int, RoutePair>();
    /// <summary>
    /// The ByteArrayComparer makes lookups match keys by content; with the default comparer two
    /// arrays holding the same bytes would count as different keys.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte[], RoutePair> routesByKey = new System.Collections.Generic.Dictionary<byte[], RoutePair>(new ByteArrayComparer());
    /// <summary>
    /// RunContinuationsAsynchronously keeps code awaiting the login task from running inline on
    /// whichever thread completes it.
    /// </summary>
    private readonly CompletionSource<LoginResult> loginCompletion = new CompletionSource<LoginResult>(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// Awaited by the device-connect path, while loginCompletion serves JWT logins.
    /// </summary>
    private readonly CompletionSource<AuthState> authCompletion = new CompletionSource<AuthState>(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// The host is stored before SetEndpoint and CreateModel run, while dispatcher and
    /// policyService are assigned only after CreateModel returns, so they are still null during
    /// those two calls.
    /// </summary>
    internal JwtSessionClient(string endpoint, IClientHost handler, IRequestDispatcher requestDispatcher, IPolicyService policies, bool deviceConnection = false) {
        host = handler;
        SetEndpoint(endpoint);
        CreateModel(deviceConnection);
        dispatcher = requestDispatcher;
        policyService = policies;
    }
    /// <summary>
    /// Leaves model null, so LoginAsync on an instance built this way throws
    /// ObjectDisposedException.
    /// </summary>
    internal JwtSessionClient() {
    }
    /// <summary>
    /// Thirty seconds, shared by every instance and by all three timeout watchers; it is static but
    /// not readonly.
    /// </summary>
    private static int TimeoutMilliseconds = 30000;
    public void Dispose() {
        Release(true);
        System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Awaits CloseAsync and clears the model only on the first call; later calls just set disposed
    /// again.
    /// </summary>
    public async System.Threading.Tasks.ValueTask DisposeAsync() {
        if (!disposed) {
            await CloseAsync();
            model = null;
        }
        disposed = true;
    }
    /// <summary>
    /// Waits the full timeout, then, if no login result has arrived, disconnects the model and
    /// fails pending work with a TimeoutException.
    /// </summary>
    private async System.Threading.Tasks.Task WatchLoginTimeoutAsync() {
        await System.Threading.Tasks.Task.Delay(TimeoutMilliseconds);
        if (!loginCompletion.GetTask().IsCompleted) {
            model.Disconnect(false);
            FailPending(new System.TimeoutException(TextLookup.GetString(-380271191)));
        }
    }
    /// <summary>
    /// Follows the same steps as the login watcher and also tests loginCompletion, so it reacts
    /// only while a login is still unfinished.
    /// </summary>
    private async System.Threading.Tasks.Task WatchSessionTimeoutAsync() {
        await System.Threading.Tasks.Task.Delay(TimeoutMilliseconds);
        if (!loginCompletion.GetTask().IsCompleted) {
            model.Disconnect(false);
            FailPending(new System.TimeoutException(TextLookup.GetString(-380271191)));
        }
    }
    public async System.Threading.Tasks.Task<LoginResult> LoginAsync(string jwt, bool refreshing) {
        // The refreshing flag is recorded before the disposed and JWT checks, so it changes even
        // when the call throws or returns early.
        isRefreshing = refreshing;
        if (model == null) {
            throw new System.ObjectDisposedException(TextLookup.GetString(-380271117));
        }
        if (!IsJwtValid(jwt)) {
            // An invalid token yields a FailureResult without starting the completion source or
            // contacting the model.
            return new LoginResult.FailureResult(LoginError.InvalidJwt, TextLookup.GetString(-380271136));
        }
        // The completion source is armed before the login request is sent, so a response that
        // arrives quickly still has a pending task to complete.
        loginCompletion.Start();
        model.Login(jwt, false);
        // The watcher task is discarded rather than awaited, so this method waits only on the
        // completion source, which either the login response or the timeout resolves.
        _ = System.Threading.Tasks.Task.Run(WatchTimeoutAsync);
        return await loginCompletion.GetTask();
    }
    private async System.Threading.Tasks.Task WatchDeviceConnectTimeoutAsync() {
        await System.Threading.Tasks.Task.Delay(TimeoutMilliseconds);
        // Tests authCompletion, so this timeout applies to the device-connect handshake rather
        // than to a JWT login.
        if (!authCompletion.GetTask().IsCompleted) {
            model.Disconnect(false);
            FailPending(new System.TimeoutException(TextLookup.GetString(-380271191)));
        }
    }
    /// <summary>
    /// A closed result hierarchy: callers tell success from failure by type, and FailureResult
    /// exposes its error and message both as properties and through getter methods.
    /// </summary>
    public abstract record LoginResult {
        public sealed record SuccessResult : LoginResult;
        public sealed record FailureResult(LoginError Error, string Message) : LoginResult { public LoginError GetError() => Error; public string GetMessage() => Message; }
    }
    public abstract partial record AuthState;
    /// <summary>
    /// InvalidJwt is the error returned when the local token check fails; InvalidLogin is declared
    /// for other rejections.
    /// </summary>
    public enum LoginError {
        InvalidJwt = 0,
        InvalidLogin = 1,
    }
}
/// <summary>
/// Compares byte arrays by content so they can serve as dictionary keys.
/// </summary>
internal sealed class ByteArrayComparer : System.Collections.Generic.IEqualityComparer<byte[]> {
    public ByteArrayComparer() {
    }
    public bool Equals(byte[] x, byte[] y) {
        // Two nulls count as equal and a single null as unequal; neither array is read in that
        // case.
        if (x == null || y == null) {
            return x == y;
        }
        // A length mismatch returns false before any element is compared.
        if (x.Length != y.Length) {
            return false;
        }
        // Stops at the first differing byte, so {1,2} against {1,3} returns false at index 1.
        for (int i = 0; i < x.Length; i++) {
            if (x[i] != y[i]) {
                return false;
            }
        }
        return true;
    }
    public int GetHashCode(byte[] bytes) {
        // Starts from the FNV-1a 32-bit offset basis, written as a signed int.
        int hash = -2128831035;
        for (int i = 0; i < bytes.Length; i++) {
            // Applies the FNV-1a step, XOR then multiply by the FNV prime; in the default
            // unchecked context the multiplication wraps.
            hash = (hash ^ bytes[i]) * 16777619;
        }
        // These final shift-and-mix steps spread the influence of every byte into the low bits,
        // which the dictionary's bucket choice depends on.
        hash += hash << 13;
        hash ^= hash >> 7;
        hash += hash << 3;
        hash ^= hash >> 17;
        hash += hash << 5;
        return hash;
    }
}
internal sealed class OperationFailedException2 : System.Exception {
    public OperationFailedException2() {
    }
    public OperationFailedException2(string message) : base(message) {
    }
    public OperationFailedException2(string message, System.Exception innerException) : base(message, innerException) {
    }
}
internal sealed partial class InlineWatcher : IWatcher {
    public InlineWatcher() {
    }
}
internal sealed class MessageEventArgs2 : System.EventArgs {
    /// <summary>
    /// A public field, so handlers can read or replace the message directly.
    /// </summary>
    public string Message;
    public MessageEventArgs2() {
    }
}
internal sealed class PlatformConnection : RequestHandlerBase {
    public PlatformConnection(RemoteDeviceSession session, ClientModel model, string name) : base(session, model, name) {
    }
}
internal static class RequestQueue {
    /// <summary>
    /// Pairs a predicate that picks out a matching ChannelMessage with the channel that owns the
    /// request and the completion that delivers the match.
    /// </summary>
    private sealed class QueuedRequest {
        public System.Func<ChannelMessage, bool> Predicate;
        public PacketChannel Owner;
        public System.Threading.Tasks.TaskCompletionSource<ChannelMessage> Completion;
        public QueuedRequest() {
        }
    }
}
internal sealed partial class PlatformInfo {
    public PlatformInfo() {
    }
}
internal sealed class InterfaceStatistics {
    private readonly string interfaceName;
    private readonly string interfaceId;
    private readonly long bytesSent;
    private readonly long bytesReceived;
    private readonly float sendRate;
    private readonly long packetCount;
    private readonly float receiveRate;
    public InterfaceStatistics() {
    }
}
internal sealed partial class AddressPair {
    private readonly System.Net.IPAddress firstAddress;
    private readonly System.Net.IPAddress secondAddress;
    /// <summary>
    /// IPAddress.Parse throws ArgumentNullException for null and FormatException for text that is
    /// not a valid IPv4 or IPv6 address, so a bad string stops construction.
    /// </summary>
    public AddressPair(string first, string second) {
        firstAddress = System.Net.IPAddress.Parse(first);
        secondAddress = System.Net.IPAddress.Parse(second);
    }
    public AddressPair(System.Net.IPAddress first, System.Net.IPAddress second) {
        firstAddress = first;
        secondAddress = second;
    }
}
[System.Runtime.Versioning.SupportedOSPlatform("linux")]
internal sealed partial class RoutingNativeManager : IRoutingService {
    private readonly Microsoft.Extensions.Logging.ILogger<RoutingNativeManager> logger;
    /// <summary>
    /// Each native call returns success as a bool and reports a native error number through the
    /// errorCode reference.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libuea.so", EntryPoint = "setIpv4")]
    private static extern bool SetIpv4(string interfaceName, string address, string netmask, ref int errorCode);
    [System.Runtime.InteropServices.DllImport("libuea.so", EntryPoint = "addRoutingRule")]
    private static extern bool AddRoutingRule(string interfaceName, string destination, string netmask, string gateway, ref int errorCode);
    [System.Runtime.InteropServices.DllImport("libuea.so", EntryPoint = "deleteRoutingRule")]
    private static extern bool DeleteRoutingRule(string interfaceName, string destination, ref int errorCode);
    public RoutingNativeManager(Microsoft.Extensions.Logging.ILogger<RoutingNativeManager> log) {
        logger = log;
    }
}
internal partial struct ValidationResult {
    private bool isValid;
    private string message;
    public ValidationResult(bool valid, string text) {
        SetValid(valid);
        SetMessage(text);
    }
}
internal sealed partial class TunnelClient : System.ComponentModel.INotifyPropertyChanged, System.IDisposable, IEventDispatcher {
    /// <summary>
    /// Fixed at construction from the update handler's test-mode flag.
    /// </summary>
    private readonly int responseTimeout;
    private DeviceInfo deviceInfo;
    private bool isConnected;
    private string serverAddress;
    private string sessionId;
    private RemoteDeviceSession session;
    private ProtocolSettings settings;
    private ClientModel model;
    /// <summary>
    /// Static, so its value is shared by every TunnelClient.
    /// </summary>
    private static int instanceCount;
    private int retryCount;
    private System.Threading.Thread workerThread;
    private bool isRunning;
    private bool isStopping;
    private int reconnectAttempts;
    private PendingOperation currentOperation;
    private PendingOperation nextOperation;
    private bool isPaused;
    private int sentCount;
    private int receivedCount;
    private ReachabilityMonitor reachabilityMonitor;
    private int lastErrorCode;
    private int mtu;
    private NodeCollection primaryNodes;
    private NodeCollection secondaryNodes;
    /// <summary>
    /// Local and remote key material for the tunnel, used together with isEncrypted.
    /// </summary>
    private byte[] localKey;
    private byte[] remoteKey;
    private bool isEncrypted;
    private PacketBuffer currentPacket;
    private TunnelClient.RouteEntry[] routes;
    private ProtocolSession protocolSession;
    public TunnelClient.PacketReceivedHandler PacketReceived;
    public TunnelClient.StateChangedHandler StateChanged;
    private readonly IUpdateHandler updateHandler;
    private byte[] sendBuffer;
    private byte[] receiveBuffer;
    private int identifier;
    private WorkerContext workerContext;
    private bool isDisposed;
    public TunnelClient(RemoteDeviceSession remoteSession, ProtocolSettings protocolSettings, ClientModel clientModel) {
        session = remoteSession;
        // Test mode allows 75000 ms, ten times the normal 7500 ms, for a response.
        responseTimeout = remoteSession.PlatformContext.GetUpdateHandler().IsTestMode ? 75000 : 7500;
        settings = protocolSettings;
        model = clientModel;
        updateHandler = remoteSession.PlatformContext.GetUpdateHandler();
        identifier = PlatformUtils.GetIdentifier();
        if (session != null) {
            // The session event subscription is made only when a session is present.
            session.Subscribe(new ChatEventHandler(OnSessionEvent));
        }
        // The worker thread starts before clientModel.AddDispatcher is called, so RunWorker may
        // already be running before this client is registered with the model.
        workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunWorker));
        // A background thread does not keep the process alive once all foreground threads have
        // ended.
        workerThread.IsBackground = true;
        workerThread.Start();
        clientModel.AddDispatcher(this);
    }
    public static string Tag = TextLookup.GetString(-380252427);
    /// <summary>
    /// Dispose passes true and the finalizer passes false, letting Shutdown distinguish explicit
    /// disposal from finalization.
    /// </summary>
    public void Dispose() {
        Shutdown(true);
    }
    ~TunnelClient() {
        Shutdown(false);
    }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    private sealed class RouteEntry {
        public TcpConnection Rule;
        public RouteEntry() {
        }
    }
    private sealed class TrackedItem {
        public HostEntry Value;
        public TrackedItem() {
        }
    }
    internal sealed partial class SortByPriority : System.Collections.Generic.IComparer<ConnectionQualityMonitor> {
        public SortByPriority() {
        }
    }
    internal sealed class StateChangedEventArgs : System.EventArgs {
        private readonly TunnelState state;
        private readonly string message;
        public StateChangedEventArgs(TunnelState state, string message) {
            this.state = state;
            this.message = message;
        }
    }
    internal sealed class PacketEventArgs : System.EventArgs {
        public PacketBuffer Packet;
        public int Length;
        public PacketEventArgs() {
        }
    }
    internal sealed partial class ByTimestampComparer : System.Collections.Generic.IComparer<HostEntry> {
        public ByTimestampComparer() {
        }
    }
    internal delegate void StateChangedHandler(object sender, TunnelClient.StateChangedEventArgs e);
    internal delegate void PacketReceivedHandler(object sender, TunnelClient.PacketEventArgs e);
}
[InternalUse]
internal sealed class ProtocolMessage {
    /// <summary>
    /// The Order attributes number the fields 0 to 3, fixing their sequence independently of
    /// declaration order.
    /// </summary>
    [Order(0)]
    public string SourceFolder;
    [Order(1)]
    public string TargetFolder;
    [Order(2)]
    public string Name;
    [Order(3)]
    public bool IsDirectory;
    public ProtocolMessage() {
    }
}
internal sealed partial class NoopHandler {
    public NoopHandler() {
    }
}
