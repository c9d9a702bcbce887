/// <summary>
/// Wraps a single InnerItem Inner at Order position 0.
/// </summary>
[InternalUse]
internal struct Wrapper2
{
	[Order(0)]
	public InnerItem Inner;
}
