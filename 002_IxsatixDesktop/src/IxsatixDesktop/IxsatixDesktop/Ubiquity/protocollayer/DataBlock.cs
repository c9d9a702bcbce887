/// <summary>
/// Pairs a Data byte array with a ContentType string.
/// </summary>
[InternalUse]
internal struct DataBlock
{
	[Order(0)]
	public byte[] Data;

	[Order(1)]
	public string ContentType;
}
