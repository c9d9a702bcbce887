/// <summary>
/// Describes an extended record with unsigned Flags and Attributes, a long Timestamp, Data, Header,
/// Body, Footer and Checksum byte arrays, Name, Path, Title, Subtitle, Author and Comment strings,
/// and a run of integer Version, geometry and Order fields. Its Order values run 0 through 26 in
/// declaration order.
/// </summary>
[InternalUse]
internal struct ExtendedRecord
{
	[Order(0)]
	public uint Flags;

	[Order(1)]
	public uint Attributes;

	[Order(2)]
	public long Timestamp;

	[Order(3)]
	public byte[] Data;

	[Order(4)]
	public string Name;

	[Order(5)]
	public string Path;

	[Order(6)]
	public int Version;

	[Order(7)]
	public int Width;

	[Order(8)]
	public int Height;

	[Order(9)]
	public int X;

	[Order(10)]
	public int Y;

	[Order(11)]
	public int Z;

	[Order(12)]
	public int Rows;

	[Order(13)]
	public int Columns;

	[Order(14)]
	public int Depth;

	[Order(15)]
	public int Scale;

	[Order(16)]
	public int Rotation;

	[Order(17)]
	public int Opacity;

	[Order(18)]
	public int Order;

	[Order(19)]
	public byte[] Header;

	[Order(20)]
	public byte[] Body;

	[Order(21)]
	public byte[] Footer;

	[Order(22)]
	public byte[] Checksum;

	[Order(23)]
	public string Title;

	[Order(24)]
	public string Subtitle;

	[Order(25)]
	public string Author;

	[Order(26)]
	public string Comment;
}
