[InternalUse]
internal sealed class PathPair
{
}
