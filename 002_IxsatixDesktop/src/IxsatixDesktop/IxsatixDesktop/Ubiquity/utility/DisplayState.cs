/// <summary>
/// Holds IsEnabled and IsVisible flags, unsigned Flags, and integer Width and Height.
/// </summary>
[InternalUse]
internal struct DisplayState
{
	[Order(0)]
	public bool IsEnabled;

	[Order(1)]
	public bool IsVisible;

	[Order(2)]
	public uint Flags;

	[Order(3)]
	public int Width;

	[Order(4)]
	public int Height;
}
