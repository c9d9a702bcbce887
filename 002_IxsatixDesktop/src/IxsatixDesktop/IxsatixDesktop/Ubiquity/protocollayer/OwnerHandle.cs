[InternalUse]
internal sealed class OwnerHandle
{
}
