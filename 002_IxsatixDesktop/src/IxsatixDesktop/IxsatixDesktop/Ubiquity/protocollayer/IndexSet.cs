/// <summary>
/// Holds five integers named First through Fifth at Order positions 0 to 4.
/// </summary>
[InternalUse]
internal struct IndexSet
{
	[Order(0)]
	public int First;

	[Order(1)]
	public int Second;

	[Order(2)]
	public int Third;

	[Order(3)]
	public int Fourth;

	[Order(4)]
	public int Fifth;
}
