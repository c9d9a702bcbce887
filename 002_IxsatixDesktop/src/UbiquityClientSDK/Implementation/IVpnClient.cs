using System.Threading.Tasks;

/// <summary>
/// The VPN client of a device connection: connects and disconnects the VPN of its session.
/// </summary>
internal interface IProtocolSink
{
	void Configure(ConfigHandler options);

	void SetConnectionMode(ConnectionState2 mode);

	void SetAddresses(AddressPair[] addresses);

	Task<ValueObject2> ConnectRequestAsync();

	Task DisconnectRequestAsync();

	bool IsInitialized();
}
