[InternalUse]
internal sealed class OwnerAccount
{
}
