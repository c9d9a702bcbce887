/// <summary>
/// Holds integer Min and Max, and nothing here requires Min to be at most Max.
/// </summary>
[InternalUse]
internal struct IntRange
{
	[Order(0)]
	public int Min;

	[Order(1)]
	public int Max;
}
