/// <summary>
/// Describes an Offset and Length paired with an EntryRef Target, and checks no bounds itself.
/// </summary>
[InternalUse]
internal struct SliceRef
{
	[Order(0)]
	public int Offset;

	[Order(1)]
	public int Length;

	[Order(2)]
	public EntryRef Target;
}
