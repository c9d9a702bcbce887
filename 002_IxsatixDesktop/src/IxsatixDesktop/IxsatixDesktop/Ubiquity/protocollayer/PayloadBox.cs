/// <summary>
/// Wraps a single Payload byte array at Order position 0.
/// </summary>
[InternalUse]
internal struct PayloadBox
{
	[Order(0)]
	public byte[] Payload;
}
