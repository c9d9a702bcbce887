/// <summary>
/// Combines an integer Kind with Source and Target PermissionFlags values.
/// </summary>
[InternalUse]
internal struct LinkPair
{
	[Order(0)]
	public int Kind;

	[Order(1)]
	public PermissionFlags Source;

	[Order(2)]
	public PermissionFlags Target;
}
