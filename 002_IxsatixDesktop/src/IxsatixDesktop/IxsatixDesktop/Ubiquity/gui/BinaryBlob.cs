/// <summary>
/// Holds raw Bytes, a separate Length integer and a MimeType string.
/// </summary>
[InternalUse]
internal struct BinaryBlob
{
	[Order(0)]
	public byte[] Bytes;

	[Order(1)]
	public int Length;

	[Order(2)]
	public string MimeType;
}
