/// <summary>
/// Wraps a single integer Slot, which is zero by default.
/// </summary>
[InternalUse]
internal struct SlotIndex
{
	[Order(0)]
	public int Slot;
}
