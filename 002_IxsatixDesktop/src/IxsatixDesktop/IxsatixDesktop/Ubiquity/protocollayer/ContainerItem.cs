[InternalUse]
internal sealed class ContainerItem
{
}
