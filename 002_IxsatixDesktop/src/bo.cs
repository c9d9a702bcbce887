[InternalUse]
internal sealed class bo
{
}
