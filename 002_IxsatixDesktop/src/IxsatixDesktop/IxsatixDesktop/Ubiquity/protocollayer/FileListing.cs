/*
 * Holds a Count beside a FileStatus list, and nothing in the struct ties the two together.
 */
using System.Collections.Generic;

[InternalUse]
internal struct FileListing
{
	[Order(0)]
	public int Count;

	[Order(1)]
	public List<FileStatus> Files;
}
