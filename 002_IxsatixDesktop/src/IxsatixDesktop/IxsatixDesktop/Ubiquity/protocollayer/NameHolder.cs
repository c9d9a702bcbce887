/// <summary>
/// Wraps one Name string, which is null in a default instance.
/// </summary>
[InternalUse]
internal struct NameHolder
{
	[Order(0)]
	public string Name;
}
