/*
 * Pairs an Assignment Owner and a Priority with a list of Segment entries.
 */
using System.Collections.Generic;

[InternalUse]
internal struct ActionQueue
{
	[Order(0)]
	public Assignment Owner;

	[Order(1)]
	public int Priority;

	[Order(2)]
	public List<Segment> Segments;
}
