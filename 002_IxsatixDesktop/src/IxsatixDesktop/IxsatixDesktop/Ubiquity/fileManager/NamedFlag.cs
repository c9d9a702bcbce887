/// <summary>
/// Pairs a Name string with an IsEnabled boolean.
/// </summary>
[InternalUse]
internal struct NamedFlag
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public bool IsEnabled;
}
