/*
 * Pairs an OwnerAccount with a list of Attachment2 Entries, and the list is null by default.
 */
using System.Collections.Generic;

[InternalUse]
internal struct DirectoryEntry
{
	[Order(0)]
	public OwnerAccount Owner;

	[Order(1)]
	public List<Attachment2> Entries;
}
