[InternalUse]
internal sealed class Segment
{
}
