/// <summary>
/// Holds a tree node's ParentNode reference, Depth, Position, Label, Tooltip and an IsExpanded
/// flag.
/// </summary>
[InternalUse]
internal struct TreeNode
{
	[Order(0)]
	public ParentNode Parent;

	[Order(1)]
	public int Depth;

	[Order(2)]
	public int Position;

	[Order(3)]
	public string Label;

	[Order(4)]
	public string Tooltip;

	[Order(5)]
	public bool IsExpanded;
}
