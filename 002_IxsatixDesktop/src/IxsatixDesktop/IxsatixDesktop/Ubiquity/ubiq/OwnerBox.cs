[InternalUse]
internal sealed class OwnerBox
{
}
