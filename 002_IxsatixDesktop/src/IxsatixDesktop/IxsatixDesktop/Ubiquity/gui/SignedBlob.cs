/// <summary>
/// Pairs a Data byte array with a PathPair Descriptor.
/// </summary>
[InternalUse]
internal struct SignedBlob
{
	[Order(0)]
	public byte[] Data;

	[Order(1)]
	public PathPair Descriptor;
}
