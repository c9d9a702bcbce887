/// <summary>
/// What a device reports about itself when it is reached directly.
/// </summary>
internal sealed class ClientInfo
{
	public ItemRef Permissions;
	public uint ProtocolVersion;
	public uint ProtocolFlags;
	public long ClientVersion;
	public int OsMajor;
	public int OsMinor;
	public string Name;
	public string Notes;
	public string Path;
	public int OemId;
	public long Timestamp;
}
