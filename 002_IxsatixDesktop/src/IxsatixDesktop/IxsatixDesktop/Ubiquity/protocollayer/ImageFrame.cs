/// <summary>
/// Describes an image frame: Width, Height, Pixels bytes, unsigned Stride and Offset, a CodecKind,
/// ushort Channels and Depth, a FrameHeader and EncodingOptions.
/// </summary>
[InternalUse]
internal struct ImageFrame
{
	[Order(0)]
	public int Width;

	[Order(1)]
	public int Height;

	[Order(2)]
	public byte[] Pixels;

	[Order(3)]
	public uint Stride;

	[Order(4)]
	public uint Offset;

	[Order(5)]
	public CodecKind Codec;

	[Order(6)]
	public ushort Channels;

	[Order(7)]
	public ushort Depth;

	[Order(8)]
	public FrameHeader Header;

	[Order(9)]
	public EncodingOptions Options;
}
