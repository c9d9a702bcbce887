/*
 * Holds a list of HostEntry Children, which is null in a default instance.
 */
using System.Collections.Generic;

[InternalUse]
internal struct NodeCollection
{
	[Order(0)]
	public List<HostEntry> Children;
}
