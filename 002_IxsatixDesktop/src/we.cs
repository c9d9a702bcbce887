[InternalUse]
internal sealed class we
{
}
