[InternalUse]
internal sealed class CodecInfo
{
}
