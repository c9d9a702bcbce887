/// <summary>
/// Holds Top, Caption, Bottom and Left, and Order puts the Caption string between Top and Bottom.
/// </summary>
[InternalUse]
internal struct TextBounds
{
	[Order(0)]
	public int Top;

	[Order(1)]
	public string Caption;

	[Order(2)]
	public int Bottom;

	[Order(3)]
	public int Left;
}
