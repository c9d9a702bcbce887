using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Holds the connection state and settings that the calling application shares with the VPN client.
/// </summary>
internal sealed partial class ClientModel : INotifyPropertyChanged
{
	IMessageSink2 messageSink;
	ConnectFlags connectFlags;
	IClientHost host;
	ServerConnection connection;
	ObservableDictionary<byte[], RemoteDeviceSession> sessions;
	object syncRoot = new object();
	List<ByteChunk> pendingChunks = new List<ByteChunk>();
	List<IEventDispatcher> eventDispatchers = new List<IEventDispatcher>();
	PeriodicTrigger keepAliveTrigger;
	string serverName;
	string serverDescription;
	string userName;
	string domainName;
	string lastError;
	bool isLoggedIn;
	bool isStarting;
	bool isStopping;
	bool isDisposed;
	bool isFlushing;
	string serverAddress;
	string hostName;
	int successPort;
	int forcePort;
	ServerConnection.ConnectionProtocol successMode;
	ServerConnection.ConnectionProtocol forceMode;
	ServerEntry proxySettings;
	bool isLastConnectionInteractive;
	bool isLastDisconnectionInteractive = true;

	/// <summary>
	/// Initializes a new instance of the <see cref="ClientModel"/> class.
	/// </summary>
	/// <param name="messageSink">The sink that supplies the connect flags.</param>
	/// <param name="host">The host the client runs in.</param>
	public ClientModel(IMessageSink2 messageSink, IClientHost host)
	{
		this.messageSink = messageSink;
		this.connectFlags = messageSink.GetConnectFlags();
		this.host = host;
		SupervisorID = Guid.NewGuid().ToByteArray();
		ProxySettings = new ServerEntry();
		sessions = new ObservableDictionary<byte[], RemoteDeviceSession>(new ByteArrayComparer());
		sessions.CollectionChanged += OnSessionsCollectionChanged;
	}

	/// <summary>
	/// Occurs when a property value changes.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Gets a value indicating whether the server connection is established.
	/// </summary>
	public bool IsConnected
	{
		get { return connection != null && connection.IsConnected; }
	}

	/// <summary>
	/// Gets a value indicating whether the server connection is not established.
	/// </summary>
	public bool IsDisconnected
	{
		get { return !IsConnected; }
	}

	/// <summary>
	/// Gets the status of the server connection.
	/// </summary>
	public ServerStatus ConnectionStatus
	{
		get
		{
			if (connection == null)
			{
				return ServerStatus.Disconnected;
			}
			return connection.ConnectionStatus;
		}
	}

	/// <summary>
	/// Gets the display text for the server connection status.
	/// </summary>
	public string ServerConnectionStatusDisplay
	{
		get
		{
			if (connection == null || IsSendingMessagesBeforeLogin)
			{
				return TextLookup.GetText(-380270227);
			}
			return connection.ServerConnectionStatusDisplay;
		}
	}

	/// <summary>
	/// Gets a value indicating whether the SSL check passed; true while there is no connection.
	/// </summary>
	public bool IsSSLOK
	{
		get { return connection == null || connection.IsSSLOK; }
	}

	/// <summary>
	/// Gets the display text for the SSL check result.
	/// </summary>
	public string SSLResultDisplay
	{
		get
		{
			if (connection == null)
			{
				return string.Empty;
			}
			return connection.SSLResultDisplay;
		}
	}

	/// <summary>
	/// Gets information about the SSL connection.
	/// </summary>
	public string SSLInfo
	{
		get
		{
			if (connection == null)
			{
				return string.Empty;
			}
			return connection.SSLInfo;
		}
	}

	/// <summary>
	/// Gets the display text for the connect command that is currently available.
	/// </summary>
	public string AvailableConnectCommandDisplay
	{
		get
		{
			if (connection == null || IsSendingMessagesBeforeLogin)
			{
				return TextLookup.GetText(-380270309);
			}
			return connection.AvailableConnectCommandDisplay;
		}
	}

	/// <summary>
	/// Indicates whether domain creation is in progress.
	/// </summary>
	public bool IsCreatingDomain {
		get { return isCreatingDomain; }
		private set
		{
			if(isCreatingDomain != value)
			{
				isCreatingDomain = value;
				NotifyOfPropertyChange(TextLookup.GetText(-380254286));
			}
		}
	}
	bool isCreatingDomain = false;

	/// <summary>
	/// Indicates whether messages are being sent before login.
	/// </summary>
	public bool IsSendingMessagesBeforeLogin {
		get { return isSendingMessagesBeforeLogin; }
		private set {
			if (isSendingMessagesBeforeLogin != value) {
				isSendingMessagesBeforeLogin = value;
				NotifyOfPropertyChange (TextLookup.GetText(-380254295));
			}
		}
	}

	bool isSendingMessagesBeforeLogin = false;

	#region Properties
	byte[] supervisorID = null;

	/// <summary>
	/// The supervisorID is a 16-byte random number used as an endpoint identifier - generated when
	/// this instance is created.
	/// </summary>
	public byte[] SupervisorID {
		get { return supervisorID; }
		private set { supervisorID = value; }
	}

	/// <summary>
	/// Reports the job response timeout, in milliseconds.
	/// </summary>
	public int PeerResponseTimeout {
		get { return peerResponseTimeout; }
		private set { peerResponseTimeout = value; }
	}
	int peerResponseTimeout;

	/// <summary>
	/// Reports the keepalive interval, in milliseconds, used by the agent for the peer-to-peer connection.
	/// </summary>
	public int PeerToPeerKeepAliveTime {
		get { return peerToPeerKeepAliveTime; }
		private set { peerToPeerKeepAliveTime = value; }
	}
	int peerToPeerKeepAliveTime;

	/// <summary>
	/// Reports the keepalive interval, in milliseconds, used by the agent for the client-to-login server connection.
	/// </summary>
	public int PeerToServerKeepAliveTime {
		get { return peerToServerKeepAliveTime; }
		private set { peerToServerKeepAliveTime = value; }
	}
	int peerToServerKeepAliveTime;
	#endregion

	#region Public IP reporting
	string publicIP;

	/// <summary>
	/// Returns the public IP reported for the gateway.
	/// </summary>
	public string PublicIP {
		get {
			return publicIP;
		}
		private set
		{
			publicIP = value;
		}
	}
	#endregion

	string webAPIURL;

	/// <summary>
	/// Reports the WebAPI Url for the product instance.
	/// </summary>
	public string WebAPIURL
	{
		get { return webAPIURL; }
		private set { webAPIURL = value; }
	}

	/// <summary>
	/// Returns a boolean value indicating whether the last connection was
	/// made at the request of the user.
	/// </summary>
	public bool IsLastConnectionInteractive
	{
		get
		{
			return isLastConnectionInteractive;
		}
	}

	/// <summary>
	/// Returns a boolean value indicating whether the last termination of the
	/// connection was caused by a request from the user.
	/// </summary>
	public bool IsLastDisconnectionInteractive
	{
		get
		{
			return isLastDisconnectionInteractive;
		}
	}

	/// <summary>
	/// Called by UI element to set the address to connect to.
	/// </summary>
	public string ServerAddress
	{
		get { return serverAddress; }
		set { serverAddress = value; }
	}

	/// <summary>
	/// Called by UI element to set the host name of the server.
	/// </summary>
	public string HostName
	{
		get { return hostName; }
		set { hostName = value; }
	}

	/// <summary>
	/// Called by UI element to set the success port to connect to.
	/// </summary>
	public int SuccessPort
	{
		get { return successPort; }
		set { successPort = value; }
	}

	/// <summary>
	/// Called by UI element to set the force port to connect to.
	/// </summary>
	public int ForcePort
	{
		get { return forcePort; }
		set { forcePort = value; }
	}

	/// <summary>
	/// Called by UI element to set the success mode to use after changing connection address.
	/// </summary>
	public ServerConnection.ConnectionProtocol SuccessMode
	{
		get { return successMode; }
		set { successMode = value; }
	}

	/// <summary>
	/// Called by UI element to set the force mode to use after changing connection address.
	/// </summary>
	public ServerConnection.ConnectionProtocol ForceMode
	{
		get { return forceMode; }
		set { forceMode = value; }
	}

	/// <summary>
	/// Called by UI element to get or set the proxy settings to use.
	/// </summary>
	public ServerEntry ProxySettings
	{
		get { return proxySettings; }
		set { proxySettings = value; }
	}

	string relayServerAddressList;

	/// <summary>
	/// Gets or sets the list of relay server addresses.
	/// </summary>
	public string RelayServerAddressList {
		get {
			return relayServerAddressList;
		}
		set {
			relayServerAddressList = value;
		}
	}

	uint remoteDesktopEncoding;
	/// <summary>
	/// Gets or sets the remote desktop encoding.
	/// </summary>
	public uint RemoteDesktopEncoding {
		get {
			return remoteDesktopEncoding;
		}
		set {
			remoteDesktopEncoding = value;
		}
	}

}
