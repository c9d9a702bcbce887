[InternalUse]
internal sealed class cw
{
}
