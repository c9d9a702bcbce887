/*
 * Holds a Count, Name, Path and DateTime Timestamp for one cached item.
 */
using System;

[InternalUse]
internal struct CachedItem
{
	[Order(0)]
	public int Count;

	[Order(1)]
	public string Name;

	[Order(2)]
	public string Path;

	[Order(3)]
	public DateTime Timestamp;
}
