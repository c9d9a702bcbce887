/// <summary>
/// Holds an IsBounded flag with integer Min, Max and Step values.
/// </summary>
[InternalUse]
internal struct RangeSettings
{
	[Order(0)]
	public bool IsBounded;

	[Order(1)]
	public int Min;

	[Order(2)]
	public int Max;

	[Order(3)]
	public int Step;
}
