/// <summary>
/// Wraps one integer Count, which is zero when default-constructed.
/// </summary>
[InternalUse]
internal struct Counter
{
	[Order(0)]
	public int Count;
}
