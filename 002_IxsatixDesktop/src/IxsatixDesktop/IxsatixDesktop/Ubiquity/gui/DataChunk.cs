/// <summary>
/// Pairs a Data byte array with an integer Size that is kept separately.
/// </summary>
[InternalUse]
internal struct DataChunk
{
	[Order(0)]
	public byte[] Data;

	[Order(1)]
	public int Size;
}
