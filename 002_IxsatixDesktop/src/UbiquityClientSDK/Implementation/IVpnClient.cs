using System.Threading.Tasks;

/// <summary>
/// The VPN client of a device connection: connects and disconnects the VPN of its session.
/// </summary>
internal interface IVpnClient
{
	void Configure(ConfigHandler options);

	void SetConnectionMode(VpnAddressMode mode);

	void SetAddresses(AddressPair[] addresses);

	Task<VpnConnectResponse> ConnectRequestAsync();

	Task DisconnectRequestAsync();

	bool IsInitialized();
}
