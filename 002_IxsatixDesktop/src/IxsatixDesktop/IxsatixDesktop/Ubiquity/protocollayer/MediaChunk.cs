/// <summary>
/// Describes a media chunk: an integer Index, Payload bytes, a FrameHeader, unsigned Offset and
/// Length, a CodecKind, EncodingOptions, and ushort Width and Height.
/// </summary>
[InternalUse]
internal struct MediaChunk
{
	[Order(0)]
	public int Index;

	[Order(1)]
	public byte[] Payload;

	[Order(2)]
	public FrameHeader Header;

	[Order(3)]
	public uint Offset;

	[Order(4)]
	public uint Length;

	[Order(5)]
	public CodecKind Codec;

	[Order(6)]
	public EncodingOptions Options;

	[Order(7)]
	public ushort Width;

	[Order(8)]
	public ushort Height;
}
