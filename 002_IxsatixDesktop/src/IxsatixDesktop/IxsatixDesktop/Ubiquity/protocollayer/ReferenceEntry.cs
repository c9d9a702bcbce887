[InternalUse]
internal sealed class ReferenceEntry
{
}
