/// <summary>
/// Holds Name, Value and Unit strings, and Value is kept as text.
/// </summary>
[InternalUse]
internal struct MeasureEntry
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public string Value;

	[Order(2)]
	public string Unit;
}
