/// <summary>
/// Holds Payload bytes with a separate Length, a Name, a Type, a Version, a long Timestamp and
/// integer Flags.
/// </summary>
[InternalUse]
internal struct TaggedPayload
{
	[Order(0)]
	public byte[] Payload;

	[Order(1)]
	public int Length;

	[Order(2)]
	public string Name;

	[Order(3)]
	public string Type;

	[Order(4)]
	public int Version;

	[Order(5)]
	public long Timestamp;

	[Order(6)]
	public int Flags;
}
