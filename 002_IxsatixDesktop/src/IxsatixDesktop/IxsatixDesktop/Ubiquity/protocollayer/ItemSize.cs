/// <summary>
/// Holds a Name with integer Width, Height and Weight values.
/// </summary>
[InternalUse]
internal struct ItemSize
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public int Width;

	[Order(2)]
	public int Height;

	[Order(3)]
	public int Weight;
}
