[InternalUse]
internal sealed class OriginRef
{
}
