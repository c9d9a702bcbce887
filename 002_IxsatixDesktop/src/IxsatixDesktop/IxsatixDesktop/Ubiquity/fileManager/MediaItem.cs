/// <summary>
/// Describes one transfer item: Name, Folder, Sequence, TransferFlags, a directory flag,
/// ChunkLength, long TransferredLength and TotalLength, CompressedData and a ConnectionState3
/// Location.
/// </summary>
[InternalUse]
internal struct MediaItem
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public string Folder;

	[Order(2)]
	public int Sequence;

	[Order(3)]
	public TransferFlags Flags;

	[Order(4)]
	public bool IsDirectory;

	[Order(5)]
	public int ChunkLength;

	[Order(6)]
	public long TransferredLength;

	[Order(7)]
	public long TotalLength;

	[Order(8)]
	public byte[] CompressedData;

	[Order(9)]
	public ConnectionState3 Location;
}
