/// <summary>
/// Pairs a Key string with a Value string.
/// </summary>
[InternalUse]
internal struct NameValue
{
	[Order(0)]
	public string Key;

	[Order(1)]
	public string Value;
}
