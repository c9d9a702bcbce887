/// <summary>
/// Wraps one integer Count, which is zero in a default instance.
/// </summary>
[InternalUse]
internal struct CountState
{
	[Order(0)]
	public int Count;
}
