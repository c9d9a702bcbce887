/// <summary>
/// Describes a layout with four edge integers, Start, End and Center typed as PermissionFlags, Gap
/// and Span integers, and an Anchor string.
/// </summary>
[InternalUse]
internal struct LayoutSpec
{
	[Order(0)]
	public int Left;

	[Order(1)]
	public int Top;

	[Order(2)]
	public int Right;

	[Order(3)]
	public int Bottom;

	[Order(4)]
	public PermissionFlags Start;

	[Order(5)]
	public PermissionFlags End;

	[Order(6)]
	public int Gap;

	[Order(7)]
	public PermissionFlags Center;

	[Order(8)]
	public int Span;

	[Order(9)]
	public string Anchor;
}
