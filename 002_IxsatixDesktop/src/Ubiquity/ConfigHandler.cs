internal sealed class ConfigHandler : IExtendedHandler, IReadinessProbe
{
    private readonly IRoutingService routingService;
    private readonly bool enabled;

    public ConfigHandler() { }
}
