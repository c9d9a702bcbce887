/// <summary>
/// Wraps a single integer Number, which is zero in a default instance.
/// </summary>
[InternalUse]
internal struct Sequence
{
	[Order(0)]
	public int Number;
}
