[InternalUse]
internal sealed class oe
{
}
