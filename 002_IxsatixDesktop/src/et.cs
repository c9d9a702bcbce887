[InternalUse]
internal sealed class et
{
}
