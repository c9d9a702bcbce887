/// <summary>
/// Pairs an OriginRef Origin with a RouteInfo Destination.
/// </summary>
[InternalUse]
internal struct MessageEnvelope
{
	[Order(0)]
	public OriginRef Origin;

	[Order(1)]
	public RouteInfo Destination;
}
