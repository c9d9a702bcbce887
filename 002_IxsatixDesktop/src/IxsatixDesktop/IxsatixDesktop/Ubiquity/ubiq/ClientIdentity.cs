[InternalUse]
internal sealed class ClientIdentity
{
}
