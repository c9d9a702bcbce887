[InternalUse]
internal sealed class gw
{
}
