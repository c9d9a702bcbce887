/// <summary>
/// Pairs a Name string with an integer Index.
/// </summary>
[InternalUse]
internal struct NamedIndex
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public int Index;
}
