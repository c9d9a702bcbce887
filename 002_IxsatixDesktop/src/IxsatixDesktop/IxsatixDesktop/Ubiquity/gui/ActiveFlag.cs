/// <summary>
/// Wraps a single IsActive boolean, which is false in a default instance.
/// </summary>
[InternalUse]
internal struct ActiveFlag
{
	[Order(0)]
	public bool IsActive;
}
