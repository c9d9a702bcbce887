/// <summary>
/// Carries a RecordOwner, a Data byte array and a Count that is stored apart from the array.
/// </summary>
[InternalUse]
internal struct OwnedBlob
{
	[Order(0)]
	public RecordOwner Owner;

	[Order(1)]
	public byte[] Data;

	[Order(2)]
	public int Count;
}
