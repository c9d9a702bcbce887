[InternalUse]
internal sealed class Catalog
{
}
