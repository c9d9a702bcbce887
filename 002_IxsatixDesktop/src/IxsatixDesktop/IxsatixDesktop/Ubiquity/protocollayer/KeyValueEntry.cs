/// <summary>
/// Holds Kind, Key, Offset, Value and Count, which alternate between integers and strings in Order.
/// </summary>
[InternalUse]
internal struct KeyValueEntry
{
	[Order(0)]
	public int Kind;

	[Order(1)]
	public string Key;

	[Order(2)]
	public int Offset;

	[Order(3)]
	public string Value;

	[Order(4)]
	public int Count;
}
