[InternalUse]
internal sealed class RecordOwner
{
}
