[InternalUse]
internal sealed class Target
{
}
