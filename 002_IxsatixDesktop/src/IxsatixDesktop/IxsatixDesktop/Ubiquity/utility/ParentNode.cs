[InternalUse]
internal sealed class ParentNode
{
}
