[InternalUse]
internal sealed class SecondaryRef
{
}
