/*
 * Pairs a Name with Created, Modified and Accessed DateTime values.
 */
using System;

[InternalUse]
internal struct TimestampSet
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public DateTime Created;

	[Order(2)]
	public DateTime Modified;

	[Order(3)]
	public DateTime Accessed;
}
