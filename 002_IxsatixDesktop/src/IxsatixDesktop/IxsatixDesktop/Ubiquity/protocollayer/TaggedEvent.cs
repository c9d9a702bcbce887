/*
 * Holds an event Id, an EventKind, a DateTimeOffset Stamp and a list of Tags strings.
 */
using System;
using System.Collections.Generic;

[InternalUse]
internal struct TaggedEvent
{
	[Order(0)]
	public int Id;

	[Order(1)]
	public EventKind Kind;

	[Order(2)]
	public DateTimeOffset Stamp;

	[Order(3)]
	public List<string> Tags;
}
