/// <summary>
/// Pairs a PermissionFlags Source with an IsReady boolean.
/// </summary>
[InternalUse]
internal struct SourceState
{
	[Order(0)]
	public PermissionFlags Source;

	[Order(1)]
	public bool IsReady;
}
