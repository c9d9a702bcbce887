/// <summary>
/// Holds two integers, First and Second, at Order positions 0 and 1.
/// </summary>
[InternalUse]
internal struct IndexPair
{
	[Order(0)]
	public int First;

	[Order(1)]
	public int Second;
}
