/// <summary>
/// Holds a window Title, four edge coordinates, and Width and Height that are stored apart from the
/// edges.
/// </summary>
[InternalUse]
internal struct WindowBounds
{
	[Order(0)]
	public string Title;

	[Order(1)]
	public int Left;

	[Order(2)]
	public int Top;

	[Order(3)]
	public int Right;

	[Order(4)]
	public int Bottom;

	[Order(5)]
	public int Width;

	[Order(6)]
	public int Height;
}
