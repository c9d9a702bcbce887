[InternalUse]
internal sealed class zm
{
}
