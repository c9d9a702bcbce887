using System;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Drives the VPN initiator of a remote device session through a connection attempt.
/// </summary>
internal sealed partial class VpnClient : IVpnClient
{
	VpnAddressMode addressMode;
	IEnumerable<AddressPair> connectedClients;
	List<AddressPair> connectedClientList;
	readonly ClientConfig config;
	RemoteDeviceSession session;
	IVpnInitiator vpnAdapter;
	ConnectionState state;
	readonly CompletionSource<VpnConnectResponse> connectCompletion = new CompletionSource<VpnConnectResponse>(TaskCreationOptions.None);

	/// <summary>
	/// Initializes a new instance of the <see cref="VpnClient"/> class.
	/// </summary>
	/// <param name="config">The client configuration.</param>
	/// <param name="session">The remote device session whose VPN initiator is used.</param>
	/// <param name="readinessProbe">Decides whether the VPN initiator runs in promiscuous mode.</param>
	internal VpnClient(ClientConfig config, RemoteDeviceSession session, IPromiscuousModeSetting readinessProbe)
	{
		this.config = config;
		this.state = ConnectionState.Disconnected;
		this.ConnectedClients = new List<AddressPair>();
		this.ReplaceConnectedClients(new List<AddressPair>());

		this.session = session;
		vpnAdapter = session.VpnInitiator;

		this.vpnAdapter.PropertyChanged += ConnectionInitiatorPropertyChanged;
		this.vpnAdapter.UseVPNPromiscuousMode = readinessProbe.UsePromiscuousMode();
		this.ApplyAdapterSettings();
		this.AttachReadinessProbe(readinessProbe);
	}

	private static int _connectTimeoutMS = 60000;

	internal async Task<VpnConnectResponse> SendConnectionRequestAsync()
	{
		// Already connected — nothing to do; return the current client list.
		if (state == ConnectionState.Connected)
		{
			return new VpnConnectResponse.Connected((IReadOnlyList<AddressPair>)ConnectedClients);
		}

		connectCompletion.Start();
		state = ConnectionState.Connecting;
		await config.GetChannel().EnsureConnectedAsync();
		PrepareTunnel();
		vpnAdapter.Connect();
		_ = Task.Run(() => WatchConnectTimeoutAsync());

		return await connectCompletion.GetTask();
	}

	async Task WatchConnectTimeoutAsync()
	{
		await Task.Delay(_connectTimeoutMS);
		if (!connectCompletion.GetTask().IsCompleted)
		{
			FailConnection(new TimeoutException(TextLookup.GetText(-380271191)));
		}
	}
}
