/// <summary>
/// Pairs an integer Code with a Message string.
/// </summary>
[InternalUse]
internal struct StatusMessage
{
	[Order(0)]
	public int Code;

	[Order(1)]
	public string Message;
}
