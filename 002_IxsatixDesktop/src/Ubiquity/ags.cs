internal sealed class RoutingInfo
{
}
