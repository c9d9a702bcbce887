[InternalUse]
internal sealed class Attribute2
{
}
