/// <summary>
/// Pairs an integer Min and Max with an EntryRef Target, Order positions 0 to 2.
/// </summary>
[InternalUse]
internal struct BoundedTarget
{
	[Order(0)]
	public int Min;

	[Order(1)]
	public int Max;

	[Order(2)]
	public EntryRef Target;
}
