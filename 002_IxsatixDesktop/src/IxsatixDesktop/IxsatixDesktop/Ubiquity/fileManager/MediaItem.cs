[InternalUse]
internal struct MediaItem
{
	[Order(0)]
	public string Title;

	[Order(1)]
	public string Artist;

	[Order(2)]
	public int Track;

	[Order(3)]
	public FormatKind Format;

	[Order(4)]
	public bool IsHidden;

	[Order(5)]
	public int Priority;

	[Order(6)]
	public long CreatedAt;

	[Order(7)]
	public long ModifiedAt;

	[Order(8)]
	public byte[] Thumbnail;

	[Order(9)]
	public ConnectionState3 Location;
}
