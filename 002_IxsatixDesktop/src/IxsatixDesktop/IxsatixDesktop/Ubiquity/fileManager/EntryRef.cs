[InternalUse]
internal sealed class EntryRef
{
}
