/// <summary>
/// What <see cref="VirtualAdapterHandler" /> works with: the routing service behind the virtual adapter.
/// </summary>
public sealed class AdapterSettings
{
    public AdapterSettings(IRoutingService routingService)
    {
        RoutingService = routingService;
    }

    public IRoutingService RoutingService { get; }
}
