[InternalUse]
internal sealed class Manifest
{
}
