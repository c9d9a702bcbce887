/// <summary>
/// Holds attachment Content, a FileName, Length, an integer Checksum, a MimeType and an Extension.
/// </summary>
[InternalUse]
internal struct Attachment2
{
	[Order(0)]
	public byte[] Content;

	[Order(1)]
	public string FileName;

	[Order(2)]
	public int Length;

	[Order(3)]
	public int Checksum;

	[Order(4)]
	public string MimeType;

	[Order(5)]
	public string Extension;
}
