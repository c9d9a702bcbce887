/// <summary>
/// Holds integer Start and End, and both are zero by default.
/// </summary>
[InternalUse]
internal struct Range3
{
	[Order(0)]
	public int Start;

	[Order(1)]
	public int End;
}
