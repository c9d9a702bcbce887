[InternalUse]
internal sealed class Route
{
}
