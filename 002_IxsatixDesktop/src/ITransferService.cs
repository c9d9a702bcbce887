/// <summary>
/// The host's transfer service a session works with.
/// </summary>
internal interface ITransferService
{
}
