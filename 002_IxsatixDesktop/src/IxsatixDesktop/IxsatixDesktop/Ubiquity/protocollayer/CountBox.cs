/// <summary>
/// Wraps a single integer Count, which is zero in a default instance.
/// </summary>
[InternalUse]
internal struct CountBox
{
	[Order(0)]
	public int Count;
}
