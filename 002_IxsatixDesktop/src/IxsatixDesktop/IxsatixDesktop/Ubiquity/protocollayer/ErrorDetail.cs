/// <summary>
/// Wraps one Message string, which is null in a default instance.
/// </summary>
[InternalUse]
internal struct ErrorDetail
{
	[Order(0)]
	public string Message;
}
