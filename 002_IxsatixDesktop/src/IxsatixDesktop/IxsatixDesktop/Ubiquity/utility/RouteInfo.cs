[InternalUse]
internal sealed class RouteInfo
{
}
