/// <summary>
/// Wraps one Buffer byte array, which is null in a default instance.
/// </summary>
[InternalUse]
internal struct RawBytes2
{
	[Order(0)]
	public byte[] Buffer;
}
