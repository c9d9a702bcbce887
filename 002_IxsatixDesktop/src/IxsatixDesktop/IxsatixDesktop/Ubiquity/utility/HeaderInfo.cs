[InternalUse]
internal sealed class HeaderInfo
{
}
