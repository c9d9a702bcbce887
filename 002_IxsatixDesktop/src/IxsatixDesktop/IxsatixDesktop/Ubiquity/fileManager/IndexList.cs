/*
 * Wraps a list of integer Indices, which a default instance leaves null.
 */
using System.Collections.Generic;

[InternalUse]
internal struct IndexList
{
	[Order(0)]
	public List<int> Indices;
}
