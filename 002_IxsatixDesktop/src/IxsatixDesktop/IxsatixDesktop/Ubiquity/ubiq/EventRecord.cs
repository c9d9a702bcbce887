[InternalUse]
internal sealed class EventRecord
{
}
