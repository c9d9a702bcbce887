/// <summary>
/// Pairs a PeerNode Source with a RouteInfo Target.
/// </summary>
[InternalUse]
internal struct ConnectionPair
{
	[Order(0)]
	public PeerNode Source;

	[Order(1)]
	public RouteInfo Target;
}
