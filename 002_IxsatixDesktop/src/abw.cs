[InternalUse]
internal sealed class abw
{
}
