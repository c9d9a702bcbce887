/*
 * Groups a ReferenceEntry Owner, a Count, a Route list and a CopyOptions Policy.
 */
using System.Collections.Generic;

[InternalUse]
internal struct ItemBatch
{
	[Order(0)]
	public ReferenceEntry Owner;

	[Order(1)]
	public int Count;

	[Order(2)]
	public List<Route> Items;

	[Order(3)]
	public CopyOptions Policy;
}
