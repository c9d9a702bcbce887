internal static class ProtocolConstants
{
	/// <summary>Largest file chunk sent in one transfer message.</summary>
	public const int MaxTransferChunkSize = 65536;
}
