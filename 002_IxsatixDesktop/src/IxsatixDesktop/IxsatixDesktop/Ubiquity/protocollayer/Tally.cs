/// <summary>
/// Wraps a single integer Total, which is zero in a default instance.
/// </summary>
[InternalUse]
internal struct Tally
{
	[Order(0)]
	public int Total;
}
