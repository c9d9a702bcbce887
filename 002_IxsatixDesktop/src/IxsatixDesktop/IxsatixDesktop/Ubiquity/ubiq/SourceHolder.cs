/// <summary>
/// Wraps a single ResourceSource Source at Order position 0.
/// </summary>
[InternalUse]
internal struct SourceHolder
{
	[Order(0)]
	public ResourceSource Source;
}
