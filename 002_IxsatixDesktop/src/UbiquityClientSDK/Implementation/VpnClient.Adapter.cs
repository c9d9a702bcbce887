using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Grpc.Core;
using Serilog;

internal sealed partial class VpnClient
{
	IPromiscuousModeSetting readinessProbe;
	AddressPair[] requestedAddresses = new AddressPair[0];
	readonly List<string> addedRoutes = new List<string>();

	/// <summary>
	/// Gets the addresses the VPN put on the virtual adapter.
	/// </summary>
	public IEnumerable<AddressPair> ConnectedClients
	{
		get { return connectedClients; }
		private set { connectedClients = value; }
	}

	public void Configure(ConfigHandler options)
	{
		config.SetChannel(options);
		this.vpnAdapter.UseVPNPromiscuousMode = options.UsePromiscuousMode();
		this.AttachReadinessProbe(options);
	}

	public void SetConnectionMode(VpnAddressMode mode)
	{
		addressMode = mode;
	}

	public void SetAddresses(AddressPair[] addresses)
	{
		requestedAddresses = addresses;
	}

	public Task<VpnConnectResponse> ConnectRequestAsync()
	{
		return SendConnectionRequestAsync();
	}

	public async Task DisconnectRequestAsync()
	{
		state = ConnectionState.Disconnected;
		vpnAdapter.Stop(true);
		if (connectedClientList.Count > 0)
		{
			IVirtualAdapterConfigurator channel = config.GetChannel();
			try
			{
				await Task.Run(() =>
				{
					foreach (string destination in addedRoutes)
					{
						channel.DeleteRoute(destination);
					}
					channel.ClearAdapterAddress();
				});
			}
			catch (RpcException ex)
			{
				Log.Error(ex, "The helper service did not clear the VPN adapter");
			}
		}
		addedRoutes.Clear();
		ReplaceConnectedClients(new List<AddressPair>());
	}

	public bool IsInitialized()
	{
		return state == ConnectionState.Connected;
	}

	void ReplaceConnectedClients(List<AddressPair> clients)
	{
		connectedClientList = clients;
		ConnectedClients = clients;
	}

	void ApplyAdapterSettings()
	{
		vpnAdapter.IsVPNReady = false;
	}

	void AttachReadinessProbe(IPromiscuousModeSetting probe)
	{
		readinessProbe = probe;
	}

	void PrepareTunnel()
	{
		vpnAdapter.UseVPNPromiscuousMode = readinessProbe.UsePromiscuousMode();
		ApplyAdapterSettings();
	}

	void ConnectionInitiatorPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName != nameof(IVpnInitiator.Status))
		{
			return;
		}

		VpnStatus status = vpnAdapter.Status;
		if (state == ConnectionState.Connected && status == VpnStatus.Stopped)
		{
			_ = DisconnectRequestAsync();
			return;
		}
		if (state != ConnectionState.Connecting)
		{
			return;
		}

		switch (status)
		{
			case VpnStatus.SettingIP:
				_ = Task.Run(AssignAdapterAddresses);
				break;
			case VpnStatus.Connected:
				state = ConnectionState.Connected;
				connectCompletion.TrySetResult(new VpnConnectResponse.Connected(connectedClientList));
				break;
			case VpnStatus.Stopped:
				state = ConnectionState.Disconnected;
				connectCompletion.TrySetResult(new VpnConnectResponse.Refused(ErrorCode2.ServiceUnreachable));
				break;
		}
	}

	void AssignAdapterAddresses()
	{
		IVirtualAdapterConfigurator channel = config.GetChannel();
		string address = vpnAdapter.CurrentTapIP;
		string mask = vpnAdapter.CurrentTapMask;
		try
		{
			if (!channel.SetAdapterAddress(address, mask, out ErrorCode2 error))
			{
				RefuseConnection(error);
				return;
			}

			var clients = new List<AddressPair> { new AddressPair(address, mask) };
			var routes = new List<AddressPair>(vpnAdapter.RoutingRules);
			if (addressMode == VpnAddressMode.WithRoutes)
			{
				routes.AddRange(requestedAddresses);
				clients.AddRange(requestedAddresses);
			}
			ReplaceConnectedClients(clients);
			foreach (AddressPair route in routes)
			{
				RemoteAccessSdk.AddressAndMask target = route.ToAddressAndMask();
				if (!channel.AddRoute(target.Address.ToString(), target.Mask.ToString(), address))
				{
					RefuseConnection(ErrorCode2.SetVirtualAdapterIPError);
					return;
				}
				addedRoutes.Add(target.Address.ToString());
			}

			vpnAdapter.IsVPNReady = true;
		}
		catch (TimeoutException ex)
		{
			FailConnection(ex);
		}
		catch (RpcException ex)
		{
			Log.Error(ex, "The helper service did not set the VPN adapter's address");
			RefuseConnection(ErrorCode2.SetVirtualAdapterIPError);
		}
	}

	void RefuseConnection(ErrorCode2 error)
	{
		state = ConnectionState.Disconnected;
		vpnAdapter.Stop(false);
		connectCompletion.TrySetResult(new VpnConnectResponse.Refused(error));
	}

	void FailConnection(Exception exception)
	{
		state = ConnectionState.Disconnected;
		vpnAdapter.Stop(false);
		connectCompletion.TrySetException(exception);
	}
}
