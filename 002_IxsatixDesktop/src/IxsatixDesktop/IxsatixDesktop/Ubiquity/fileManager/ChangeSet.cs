/*
 * Records Added and Removed NamedCollection lists with a Version number, and both lists are null
 * by default.
 */
using System.Collections.Generic;

[InternalUse]
internal struct ChangeSet
{
	[Order(0)]
	public List<NamedCollection> Added;

	[Order(1)]
	public List<NamedCollection> Removed;

	[Order(2)]
	public int Version;
}
