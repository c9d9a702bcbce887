/// <summary>
/// Wraps a single integer Value, which is zero in a default instance.
/// </summary>
[InternalUse]
internal struct IntValue
{
	[Order(0)]
	public int Value;
}
