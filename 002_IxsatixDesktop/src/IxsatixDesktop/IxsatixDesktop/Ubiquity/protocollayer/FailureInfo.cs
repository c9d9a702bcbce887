/// <summary>
/// Uses the same field layout as ResultCode2: an integer Code, then a Reason string.
/// </summary>
[InternalUse]
internal struct FailureInfo
{
	[Order(0)]
	public int Code;

	[Order(1)]
	public string Reason;
}
