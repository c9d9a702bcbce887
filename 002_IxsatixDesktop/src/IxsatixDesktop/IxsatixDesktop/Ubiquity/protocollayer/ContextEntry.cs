/// <summary>
/// Pairs a ConnectionContext with a Name string.
/// </summary>
[InternalUse]
internal struct ContextEntry
{
	[Order(0)]
	public ConnectionContext Context;

	[Order(1)]
	public string Name;
}
