/// <summary>
/// Holds a single IsLoaded boolean, which is false in a default instance.
/// </summary>
[InternalUse]
internal struct LoadState
{
	[Order(0)]
	public bool IsLoaded;
}
