/// <summary>
/// Pairs two strings, Name then Value, as ordered fields.
/// </summary>
[InternalUse]
internal struct KeyPair
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public string Value;
}
