/*
 * Holds Total and Loaded counts with a Pages list whose items are typed as ErrorInfo.
 */
using System.Collections.Generic;

[InternalUse]
internal struct PagedResult
{
	[Order(0)]
	public int Total;

	[Order(1)]
	public int Loaded;

	[Order(2)]
	public List<ErrorInfo> Pages;
}
