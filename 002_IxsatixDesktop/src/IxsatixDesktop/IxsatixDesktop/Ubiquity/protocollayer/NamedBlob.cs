/// <summary>
/// Pairs a Name string with a Data byte array.
/// </summary>
[InternalUse]
internal struct NamedBlob
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public byte[] Data;
}
