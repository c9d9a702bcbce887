/// <summary>
/// The result of a protocol operation.
/// </summary>
internal enum ResultCode
{
	Unknown,
	Failure,
}
