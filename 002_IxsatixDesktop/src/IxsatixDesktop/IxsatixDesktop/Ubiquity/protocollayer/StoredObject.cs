/// <summary>
/// Describes a stored object: a PermissionFlags Owner, unsigned Flags, Attributes and Size, Width,
/// Height, Name, Path, a string Hash, a Version and a long Timestamp.
/// </summary>
[InternalUse]
internal struct StoredObject
{
	[Order(0)]
	public PermissionFlags Owner;

	[Order(1)]
	public uint Flags;

	[Order(2)]
	public uint Attributes;

	[Order(3)]
	public uint Size;

	[Order(4)]
	public int Width;

	[Order(5)]
	public int Height;

	[Order(6)]
	public string Name;

	[Order(7)]
	public string Path;

	[Order(8)]
	public string Hash;

	[Order(9)]
	public int Version;

	[Order(10)]
	public long Timestamp;
}
