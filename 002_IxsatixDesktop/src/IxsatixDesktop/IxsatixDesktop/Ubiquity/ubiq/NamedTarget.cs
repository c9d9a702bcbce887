/// <summary>
/// Pairs a ClientIdentity Target with a Name string.
/// </summary>
[InternalUse]
internal struct NamedTarget
{
	[Order(0)]
	public ClientIdentity Target;

	[Order(1)]
	public string Name;
}
