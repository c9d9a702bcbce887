[InternalUse]
internal sealed class SourceInfo
{
}
