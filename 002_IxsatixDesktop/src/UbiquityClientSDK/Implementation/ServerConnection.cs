using System;
using System.Net;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

/// <summary>
/// The connection of a client model to the remote-access server: a WebSocket, opened directly or
/// through the HTTP or SOCKS5 proxy of the proxy settings. Each WebSocket message is one packet of
/// <see cref="FieldInfoCache"/>.
/// </summary>
internal sealed class ServerConnection : IDisposable
{
	/// <summary>
	/// How the server address and port are chosen.
	/// </summary>
	internal enum ConnectionProtocol
	{
		UserDefined,
	}

	readonly Uri serverUri;
	readonly ServerEntry proxySettings;
	WebSocketConnection transport;
	PacketSendQueue sendQueue;
	ServerStatus status = ServerStatus.Disconnected;
	string sslError;

	public ServerConnection(Uri serverUri, ServerEntry proxySettings)
	{
		this.serverUri = serverUri;
		this.proxySettings = proxySettings;
	}

	/// <summary>
	/// Occurs for each packet received from the server.
	/// </summary>
	public event Action<object> PacketReceived;

	/// <summary>
	/// Occurs when the connection is closed.
	/// </summary>
	public event EventHandler Closed;

	public bool IsConnected => status == ServerStatus.Connected && transport != null && transport.IsConnected;

	public ServerStatus ConnectionStatus => status;

	public string ServerConnectionStatusDisplay => status.ToString();

	public bool IsSSLOK => sslError == null;

	public string SSLResultDisplay => sslError ?? string.Empty;

	public string SSLInfo => serverUri.Scheme == Uri.UriSchemeWss ? "TLS" : string.Empty;

	public string AvailableConnectCommandDisplay => IsConnected ? "Disconnect" : TextLookup.GetText(-380270309);

	/// <summary>
	/// Opens the WebSocket and starts sending and receiving.
	/// </summary>
	public async Task ConnectAsync(CancellationToken cancellationToken)
	{
		status = ServerStatus.Connecting;
		ClientWebSocket socket = new ClientWebSocket();
		try
		{
			socket.Options.Proxy = null; // ProxyType.None (NoProxySettings): directly, not through the system proxy
			if (proxySettings != null && proxySettings.ProxyType != ProxyType.None)
			{
				string scheme = proxySettings.ProxyType == ProxyType.SOCKS5 ? "socks5" : Uri.UriSchemeHttp;
				WebProxy proxy = new WebProxy(new UriBuilder(scheme, proxySettings.Address, proxySettings.Port).Uri);
				if (!string.IsNullOrEmpty(proxySettings.UserName))
				{
					proxy.Credentials = new NetworkCredential(proxySettings.UserName, proxySettings.Password);
				}
				socket.Options.Proxy = proxy;
			}
			await socket.ConnectAsync(serverUri, cancellationToken);
		}
		catch (WebSocketException ex) when (ex.InnerException is HttpRequestException { InnerException: System.Security.Authentication.AuthenticationException })
		{
			sslError = ex.InnerException.InnerException.Message;
			status = ServerStatus.Disconnected;
			socket.Dispose();
			throw;
		}
		catch
		{
			status = ServerStatus.Disconnected;
			socket.Dispose();
			throw;
		}
		transport = new WebSocketConnection(socket, null, null);
		transport.DataReceived += OnDataReceived;
		transport.Closed += OnClosed;
		sendQueue = new PacketSendQueue(transport);
		status = ServerStatus.Connected;
		transport.StartReceive();
	}

	/// <summary>
	/// Sends a packet holding <paramref name="message"/>, an instance of an [InternalUse] type.
	/// </summary>
	public void Send(object message)
	{
		sendQueue?.Enqueue(FieldInfoCache.Serialize(message));
	}

	public void Close()
	{
		sendQueue?.Stop();
		transport?.Close();
	}

	public void Dispose()
	{
		Close();
		transport?.Dispose();
	}

	void OnDataReceived(object sender, MessageReceivedEventArgs e)
	{
		object packet;
		try
		{
			packet = FieldInfoCache.Deserialize(e.Data, e.Offset, e.Count);
		}
		catch (Exception ex)
		{
			Log.Logger.Error(ex, nameof(ServerConnection));
			return;
		}
		PacketReceived?.Invoke(packet);
	}

	void OnClosed(object sender, EventArgs e)
	{
		status = ServerStatus.Disconnected;
		sendQueue?.Stop();
		Closed?.Invoke(this, EventArgs.Empty);
	}
}
