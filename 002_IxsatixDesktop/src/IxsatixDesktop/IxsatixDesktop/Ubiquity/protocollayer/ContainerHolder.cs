/// <summary>
/// Wraps a single ContainerItem Container at Order position 0.
/// </summary>
[InternalUse]
internal struct ContainerHolder
{
	[Order(0)]
	public ContainerItem Container;
}
