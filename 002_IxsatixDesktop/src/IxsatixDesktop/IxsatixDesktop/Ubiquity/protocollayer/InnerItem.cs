[InternalUse]
internal sealed class InnerItem
{
}
