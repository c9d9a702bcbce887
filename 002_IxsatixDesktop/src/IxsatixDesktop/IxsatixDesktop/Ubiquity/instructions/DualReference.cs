/// <summary>
/// Pairs a Package Primary with a SecondaryRef Secondary.
/// </summary>
[InternalUse]
internal struct DualReference
{
	[Order(0)]
	public Package Primary;

	[Order(1)]
	public SecondaryRef Secondary;
}
