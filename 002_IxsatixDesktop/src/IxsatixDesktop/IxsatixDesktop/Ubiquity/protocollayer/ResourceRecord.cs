/// <summary>
/// Describes a device record: a DeviceConnectErrorCode, DeviceGuid bytes, a Name, unsigned
/// ProtocolVersion and ProtocolFlags, a long ClientVersion, public, private, bridge and WAN IP
/// strings, a ChecksumKind, a ConnectionID, IsConnected, IsOwn and IsOnline flags, ErrorMessage and
/// Description text, a PositivePermissionMask and an OSPlatformID. Its Order values run 0 through
/// 18 in declaration order.
/// </summary>
[InternalUse]
internal struct ResourceRecord
{
	[Order(0)]
	public DeviceConnectErrorCode ErrorCode;

	[Order(1)]
	public byte[] DeviceGuid;

	[Order(2)]
	public string Name;

	[Order(3)]
	public uint ProtocolVersion;

	[Order(4)]
	public uint ProtocolFlags;

	[Order(5)]
	public long ClientVersion;

	[Order(6)]
	public string PublicIP;

	[Order(7)]
	public string PrivateIP;

	[Order(8)]
	public string PrivateBridgeIP;

	[Order(9)]
	public string PrivateWANIP;

	[Order(10)]
	public ChecksumKind Kind;

	[Order(11)]
	public int ConnectionID;

	[Order(12)]
	public bool IsConnected;

	[Order(13)]
	public string ErrorMessage;

	[Order(14)]
	public string Description;

	[Order(15)]
	public PermissionFlags PositivePermissionMask;

	[Order(16)]
	public int OSPlatformID;

	[Order(17)]
	public bool IsOwn;

	[Order(18)]
	public bool IsOnline;
}
