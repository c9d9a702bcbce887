[InternalUse]
internal struct ResourceRecord
{
	[Order(0)]
	public DeviceConnectErrorCode Owner;

	[Order(1)]
	public byte[] Content;

	[Order(2)]
	public string Name;

	[Order(3)]
	public uint Flags;

	[Order(4)]
	public uint Attributes;

	[Order(5)]
	public long Length;

	[Order(6)]
	public string Host;

	[Order(7)]
	public string Path;

	[Order(8)]
	public string Query;

	[Order(9)]
	public string Fragment;

	[Order(10)]
	public ChecksumKind Kind;

	[Order(11)]
	public int Priority;

	[Order(12)]
	public bool IsActive;

	[Order(13)]
	public string Alias;

	[Order(14)]
	public string Description;

	[Order(15)]
	public ItemRef Parent;

	[Order(16)]
	public int Level;

	[Order(17)]
	public bool IsPinned;

	[Order(18)]
	public bool IsOpen;
}
