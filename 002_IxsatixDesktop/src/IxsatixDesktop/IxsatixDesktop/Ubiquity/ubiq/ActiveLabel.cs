/// <summary>
/// Holds a Count, an IsActive flag and a Label string.
/// </summary>
[InternalUse]
internal struct ActiveLabel
{
	[Order(0)]
	public int Count;

	[Order(1)]
	public bool IsActive;

	[Order(2)]
	public string Label;
}
