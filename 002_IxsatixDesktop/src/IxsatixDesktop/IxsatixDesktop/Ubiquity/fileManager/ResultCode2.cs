/// <summary>
/// Pairs an integer Code with a textual Reason, in the same layout as FailureInfo.
/// </summary>
[InternalUse]
internal struct ResultCode2
{
	[Order(0)]
	public int Code;

	[Order(1)]
	public string Reason;
}
