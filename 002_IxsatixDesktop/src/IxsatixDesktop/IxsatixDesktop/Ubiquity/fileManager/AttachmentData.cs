/// <summary>
/// Holds attachment bytes, a FileName, a separate Length and a CompressionKind.
/// </summary>
[InternalUse]
internal struct AttachmentData
{
	[Order(0)]
	public byte[] Content;

	[Order(1)]
	public string FileName;

	[Order(2)]
	public int Length;

	[Order(3)]
	public CompressionKind Compression;
}
