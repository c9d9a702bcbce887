[InternalUse]
internal sealed class ju
{
}
