[InternalUse]
internal sealed class ResourceSource
{
}
