[InternalUse]
internal sealed class s
{
}
