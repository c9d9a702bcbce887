/// <summary>
/// Holds Data bytes, a Length, a ChecksumKind, a Name and a PolicyInfo Policy.
/// </summary>
[InternalUse]
internal struct DataRecord
{
	[Order(0)]
	public byte[] Data;

	[Order(1)]
	public int Length;

	[Order(2)]
	public ChecksumKind Kind;

	[Order(3)]
	public string Name;

	[Order(4)]
	public PolicyInfo Policy;
}
