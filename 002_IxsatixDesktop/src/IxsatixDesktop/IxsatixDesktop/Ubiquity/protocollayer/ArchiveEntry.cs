/// <summary>
/// Describes an archive entry: Payload bytes, Name and Path, unsigned Flags, Size and Offset,
/// Owner, Group and Mode strings, a ChecksumKind and an IsLinked flag.
/// </summary>
[InternalUse]
internal struct ArchiveEntry
{
	[Order(0)]
	public byte[] Payload;

	[Order(1)]
	public string Name;

	[Order(2)]
	public uint Flags;

	[Order(3)]
	public uint Size;

	[Order(4)]
	public uint Offset;

	[Order(5)]
	public string Path;

	[Order(6)]
	public string Owner;

	[Order(7)]
	public string Group;

	[Order(8)]
	public string Mode;

	[Order(9)]
	public ChecksumKind Kind;

	[Order(10)]
	public bool IsLinked;
}
