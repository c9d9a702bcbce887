/// <summary>
/// Wraps one integer Count, in the same layout as CountBox.
/// </summary>
[InternalUse]
internal struct CountValue
{
	[Order(0)]
	public int Count;
}
