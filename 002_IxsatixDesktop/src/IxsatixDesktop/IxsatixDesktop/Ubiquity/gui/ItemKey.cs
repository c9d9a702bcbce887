/// <summary>
/// Wraps one Key string, which is null in a default instance.
/// </summary>
[InternalUse]
internal struct ItemKey
{
	[Order(0)]
	public string Key;
}
