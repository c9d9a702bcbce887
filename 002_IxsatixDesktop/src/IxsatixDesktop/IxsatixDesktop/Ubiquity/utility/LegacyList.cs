/*
 * Holds a Count alongside an untyped ArrayList of Items, and nothing ties the Count to the list
 * size.
 */
using System.Collections;

[InternalUse]
internal struct LegacyList
{
	[Order(0)]
	public int Count;

	[Order(1)]
	public ArrayList Items;
}
