[InternalUse]
internal sealed class FileRecord2
{
}
