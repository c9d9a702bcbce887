/// <summary>
/// Holds document metadata: Created, Modified and Accessed tick counts as unsigned integers, Data
/// bytes, Title, Revision, Length, Category and Tag.
/// </summary>
[InternalUse]
internal struct DocumentMeta
{
	[Order(0)]
	public uint CreatedTicks;

	[Order(1)]
	public uint ModifiedTicks;

	[Order(2)]
	public uint AccessedTicks;

	[Order(3)]
	public byte[] Data;

	[Order(4)]
	public string Title;

	[Order(5)]
	public int Revision;

	[Order(6)]
	public int Length;

	[Order(7)]
	public string Category;

	[Order(8)]
	public string Tag;
}
