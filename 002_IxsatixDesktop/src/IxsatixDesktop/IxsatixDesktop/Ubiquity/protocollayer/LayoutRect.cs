/// <summary>
/// Has the same field shape as BoundingBox, except that its fifth field is Z instead of Depth.
/// </summary>
[InternalUse]
internal struct LayoutRect
{
	[Order(0)]
	public int Left;

	[Order(1)]
	public int Top;

	[Order(2)]
	public int Right;

	[Order(3)]
	public int Bottom;

	[Order(4)]
	public int Z;

	[Order(5)]
	public EntryRef Target;

	[Order(6)]
	public string Name;
}
