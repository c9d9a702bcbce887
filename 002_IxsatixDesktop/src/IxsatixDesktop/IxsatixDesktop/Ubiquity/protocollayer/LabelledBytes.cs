/// <summary>
/// Pairs a Data byte array with a Label string.
/// </summary>
[InternalUse]
internal struct LabelledBytes
{
	[Order(0)]
	public byte[] Data;

	[Order(1)]
	public string Label;
}
