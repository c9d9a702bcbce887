[InternalUse]
internal sealed class fc
{
}
