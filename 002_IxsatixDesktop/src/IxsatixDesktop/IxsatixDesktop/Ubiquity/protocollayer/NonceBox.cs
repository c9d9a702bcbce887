/// <summary>
/// Wraps a single Nonce byte array at Order position 0.
/// </summary>
[InternalUse]
internal struct NonceBox
{
	[Order(0)]
	public byte[] Nonce;
}
