[InternalUse]
internal sealed class NamedCollection
{
}
