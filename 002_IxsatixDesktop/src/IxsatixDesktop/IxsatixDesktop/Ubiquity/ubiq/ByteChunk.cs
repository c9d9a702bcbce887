/// <summary>
/// Pairs a Chunk byte array with its integer Offset, and BlockList holds lists of these.
/// </summary>
[InternalUse]
internal struct ByteChunk
{
	[Order(0)]
	public byte[] Chunk;

	[Order(1)]
	public int Offset;
}
