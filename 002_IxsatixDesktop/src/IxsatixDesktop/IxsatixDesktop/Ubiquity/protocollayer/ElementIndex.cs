/// <summary>
/// Wraps a single integer Index, which is zero when default-constructed.
/// </summary>
[InternalUse]
internal struct ElementIndex
{
	[Order(0)]
	public int Index;
}
