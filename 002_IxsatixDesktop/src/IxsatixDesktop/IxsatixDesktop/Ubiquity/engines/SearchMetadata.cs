/*
 * Groups a Title, a Summary and a list of keyword strings, and the list is null by default.
 */
using System.Collections.Generic;

[InternalUse]
internal struct SearchMetadata
{
	[Order(0)]
	public string Title;

	[Order(1)]
	public string Summary;

	[Order(2)]
	public List<string> Keywords;
}
