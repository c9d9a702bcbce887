/*
 * Pairs a Path string with an untyped ArrayList of Entries, so elements need casts when read.
 */
using System.Collections;

[InternalUse]
internal struct LegacyFolder
{
	[Order(0)]
	public string Path;

	[Order(1)]
	public ArrayList Entries;
}
