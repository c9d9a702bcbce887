/// <summary>
/// Holds integer Rows and Columns counts, with Rows at Order position 0.
/// </summary>
[InternalUse]
internal struct GridSize
{
	[Order(0)]
	public int Rows;

	[Order(1)]
	public int Columns;
}
