/// <summary>
/// What a device reports about itself when it is reached directly.
/// </summary>
internal sealed class ClientInfo
{
	public PermissionFlags Permissions;
	public uint ProtocolVersion;
	public uint ProtocolFlags;
	public long ClientVersion;
	public int SystemFamily;
	public int OSPlatformID;
	public string PrivateIP;
	public string PrivateBridgeIP;
	public string PrivateWANIP;
	public int TAP;
	public long FirmwareVersion;
}
