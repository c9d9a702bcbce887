[InternalUse]
internal sealed class Frame
{
}
