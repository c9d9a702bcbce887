[InternalUse]
internal sealed class TransferRequest
{
}
