/// <summary>
/// Groups a HeaderInfo, Nonce and Signature bytes, Version, an Algorithm name, Flags, Length and
/// Priority integers, a CompressionKind and a CodecInfo.
/// </summary>
[InternalUse]
internal struct SecureRecord
{
	[Order(0)]
	public HeaderInfo Header;

	[Order(1)]
	public byte[] Nonce;

	[Order(2)]
	public byte[] Signature;

	[Order(3)]
	public int Version;

	[Order(4)]
	public string Algorithm;

	[Order(5)]
	public int Flags;

	[Order(6)]
	public int Length;

	[Order(7)]
	public CompressionKind Compression;

	[Order(8)]
	public CodecInfo Codec;

	[Order(9)]
	public int Priority;
}
