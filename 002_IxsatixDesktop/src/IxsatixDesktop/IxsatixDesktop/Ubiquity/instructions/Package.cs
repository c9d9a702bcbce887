[InternalUse]
internal sealed class Package
{
}
