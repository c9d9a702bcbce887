/*
 * Holds a list of ByteChunk blocks, each a byte array with an offset.
 */
using System.Collections.Generic;

[InternalUse]
internal struct BlockList
{
	[Order(0)]
	public List<ByteChunk> Blocks;
}
