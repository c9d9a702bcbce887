[InternalUse]
internal sealed class CopyOptions
{
}
