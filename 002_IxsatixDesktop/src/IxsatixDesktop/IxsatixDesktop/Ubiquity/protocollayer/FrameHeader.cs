[InternalUse]
internal sealed class FrameHeader
{
}
