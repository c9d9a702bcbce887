/*
 * Pairs a Sequence number with an untyped ArrayList of Records that need casts when read.
 */
using System.Collections;

[InternalUse]
internal struct LegacyBatch
{
	[Order(0)]
	public int Sequence;

	[Order(1)]
	public ArrayList Records;
}
