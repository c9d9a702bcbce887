using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

/// <summary>
/// The connection of the client model to the server and the protocol it speaks there:
/// login (<see cref="ExpiringToken"/> answered by <see cref="Bundle2"/>), device connection
/// (<see cref="Blob2"/> with the device id, answered by <see cref="ResourceRecord"/>) and the messages
/// of the device sessions (<see cref="Chunk3"/>: payload, message kind, connection id).
/// </summary>
internal sealed partial class ClientModel : IEventPublisher
{
	const int ConnectTimeoutMilliseconds = 30000;
	// The session code speaks the agent protocols 1000 to 1999 (it checks 1007 to 1031).
	const uint ProtocolGeneration = 1;
	Task connectTask;
	Guid requestedDevice;

	/// <summary>
	/// Adds a device session to the sessions of this model.
	/// </summary>
	public void Register(RemoteDeviceSession session)
	{
		sessions[session.DeviceID] = session;
	}

	/// <summary>
	/// Adds a dispatcher that receives the result events of this model.
	/// </summary>
	public void AddDispatcher(IEventDispatcher dispatcher)
	{
		lock (syncRoot)
		{
			eventDispatchers.Add(dispatcher);
		}
	}

	/// <summary>
	/// Connects to the server if needed and sends the login with the given JWT.
	/// </summary>
	public void Login(string jwt, bool refreshing)
	{
		isLastConnectionInteractive = !refreshing;
		_ = LoginAsync(jwt, refreshing);
	}

	/// <summary>
	/// Asks the server to connect to the device with the given id.
	/// </summary>
	public void ConnectDevice(Guid deviceId)
	{
		requestedDevice = deviceId;
		connection?.Send(new Blob2 { Value = deviceId.ToByteArray() });
	}

	/// <summary>
	/// Closes the connection to the server and ends the device sessions.
	/// </summary>
	public void Disconnect(bool interactive)
	{
		ServerConnection current;
		lock (syncRoot)
		{
			isLastDisconnectionInteractive = interactive;
			isLoggedIn = false;
			current = connection;
			connection = null;
			connectTask = null;
		}
		current?.Dispose();
		foreach (KeyValuePair<byte[], RemoteDeviceSession> pair in sessions.ToList())
		{
			sessions.Remove(pair.Key);
		}
		NotifyOfPropertyChange(nameof(IsConnected));
	}

	/// <summary>
	/// Sends a message of a device session to its device.
	/// </summary>
	public void Send(RemoteDeviceSession session, DeviceMessageKind source, byte[] payload)
	{
		connection?.Send(new Chunk3 { Payload = payload, Kind = (int)source, ConnectionId = session.ConnectionID });
	}

	async Task LoginAsync(string jwt, bool refreshing)
	{
		IsSendingMessagesBeforeLogin = true;
		try
		{
			await EnsureConnectedAsync();
			connection?.Send(new ExpiringToken { Jwt = jwt, Refreshing = refreshing, SentAtUtc = DateTime.UtcNow });
		}
		catch (Exception ex)
		{
			lastError = ex.Message;
			Log.Logger.Error(ex, "Connection to {Server} failed", serverAddress);
		}
	}

	Task EnsureConnectedAsync()
	{
		lock (syncRoot)
		{
			if (connectTask == null || connectTask.IsFaulted || connectTask.IsCanceled)
			{
				ServerConnection created = new ServerConnection(GetServerUri(), proxySettings);
				created.PacketReceived += OnPacketReceived;
				created.Closed += OnConnectionClosed;
				connection = created;
				connectTask = created.ConnectAsync(new CancellationTokenSource(ConnectTimeoutMilliseconds).Token);
			}
			return connectTask;
		}
	}

	/// <summary>
	/// The server's address: wss on port 443 (the default when no port is given), ws on any other port.
	/// </summary>
	Uri GetServerUri()
	{
		bool secure = forcePort == 0 || forcePort == 443;
		return new UriBuilder(secure ? Uri.UriSchemeWss : Uri.UriSchemeWs, serverAddress, forcePort == 0 ? -1 : forcePort).Uri;
	}

	void OnPacketReceived(object packet)
	{
		try
		{
			switch (packet)
			{
				case Bundle2 login:
					OnLogin(login);
					break;
				case ResourceRecord reply:
					OnDeviceConnect(reply);
					break;
				case Chunk3 chunk:
					OnDeviceMessage(chunk);
					break;
			}
		}
		catch (Exception ex)
		{
			Log.Logger.Error(ex, "Packet {Packet} failed", packet.GetType().Name);
		}
	}

	void OnLogin(Bundle2 reply)
	{
		isLoggedIn = reply.AuthResult == AuthResult.Ok;
		Log.Logger.Information("Login to {Server}: {Result:l}", serverAddress, reply.FailureReason ?? reply.AuthResult.ToString());
		IsSendingMessagesBeforeLogin = false;
		messageSink.OnResult(isLoggedIn
			? new JwtSessionClient.LoginResult.SuccessResult()
			: new JwtSessionClient.LoginResult.FailureResult(JwtSessionClient.LoginError.InvalidLogin, reply.FailureReason));
		List<IEventDispatcher> dispatchers;
		lock (syncRoot)
		{
			dispatchers = eventDispatchers.ToList();
		}
		foreach (IEventDispatcher dispatcher in dispatchers)
		{
			dispatcher.Dispatch(this, new ResultEventArgs());
		}
	}

	/// <summary>
	/// Creates the device and its session when the server connected the device; else reports the server's error,
	/// or a version mismatch when the device's agent speaks a protocol this client does not.
	/// </summary>
	void OnDeviceConnect(ResourceRecord reply)
	{
		Log.Logger.Information("Device {Device}: {Result:l}", requestedDevice, reply.IsConnected ? "connected to " + reply.Name : reply.ErrorCode + ": " + reply.ErrorMessage);
		JwtSessionClient.AuthState.DeviceConnectError error = GetConnectError(reply);
		if (error != null)
		{
			messageSink.OnResult(error);
			return;
		}
		RemoteDeviceSession session;
		try
		{
			RemoteDevice device = new RemoteDevice(this, host.GetSettings())
			{
				GUID = reply.DeviceGuid ?? requestedDevice.ToByteArray(),
				Name = reply.Name,
				ProtocolVersion = reply.ProtocolVersion,
				ProtocolFlags = reply.ProtocolFlags,
				ClientVersion = reply.ClientVersion,
				PublicIP = reply.PublicIP,
				PrivateIP = reply.PrivateIP,
				PrivateBridgeIP = reply.PrivateBridgeIP,
				PrivateWANIP = reply.PrivateWANIP,
				PositivePermissionMask = reply.PositivePermissionMask,
				OSPlatformID = reply.OSPlatformID,
				IsOwn = reply.IsOwn,
				IsOnline = reply.IsOnline,
			};
			session = new RemoteDeviceSession(device, this, this, reply.ConnectionID, host);
			session.DeviceConnectionStatus = global::ConnectionStatus.Connected;
		}
		catch (Exception ex)
		{
			Log.Logger.Error(ex, "Session for device {Device} failed", reply.Name);
			// Not one of the server's codes: reported as a generic error.
			messageSink.OnResult(new JwtSessionClient.AuthState.DeviceConnectError((DeviceConnectErrorCode)(-1), ex.Message));
			return;
		}
		messageSink.OnResult(new JwtSessionClient.AuthState.DeviceConnectSuccess(session));
	}

	/// <summary>
	/// The server's refusal of a device connect (or reconnect), or a version mismatch when the device's agent
	/// speaks a protocol this client does not; null when the device is connected.
	/// </summary>
	internal static JwtSessionClient.AuthState.DeviceConnectError GetConnectError(ResourceRecord reply)
	{
		if (!reply.IsConnected)
		{
			return new JwtSessionClient.AuthState.DeviceConnectError(reply.ErrorCode, reply.ErrorMessage);
		}
		return reply.ProtocolVersion / 1000 != ProtocolGeneration
			? new JwtSessionClient.AuthState.DeviceConnectError(DeviceConnectErrorCode.VersionMismatch, $"The device's agent speaks protocol {reply.ProtocolVersion}")
			: null;
	}

	/// <summary>
	/// Hands a message from a device to the session with its connection id.
	/// </summary>
	void OnDeviceMessage(Chunk3 chunk)
	{
		foreach (RemoteDeviceSession session in sessions.Values)
		{
			if (session.ConnectionID == chunk.ConnectionId)
			{
				session.MessageRouter.Read((DeviceMessageKind)chunk.Kind, chunk.Payload);
				return;
			}
		}
	}

	void OnConnectionClosed(object sender, EventArgs e)
	{
		if (sender != connection)
		{
			return;
		}
		isLoggedIn = false;
		connectTask = null;
		foreach (RemoteDeviceSession session in sessions.Values.ToList())
		{
			session.DeviceConnectionStatus = global::ConnectionStatus.Disconnected;
		}
		NotifyOfPropertyChange(nameof(IsConnected));
	}

	/// <summary>
	/// Ends the sessions removed from this model.
	/// </summary>
	void OnSessionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		if (e.Action != NotifyCollectionChangedAction.Remove && e.Action != NotifyCollectionChangedAction.Replace)
		{
			return;
		}
		foreach (KeyValuePair<byte[], RemoteDeviceSession> pair in e.OldItems)
		{
			if (!sessions.TryGetValue(pair.Key, out RemoteDeviceSession current) || current != pair.Value)
			{
				pair.Value.Dispose();
			}
		}
	}

	void NotifyOfPropertyChange(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
