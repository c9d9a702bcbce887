/// <summary>
/// Holds Major, Minor and Build integers in that Order sequence.
/// </summary>
[InternalUse]
internal struct VersionInfo3
{
	[Order(0)]
	public int Major;

	[Order(1)]
	public int Minor;

	[Order(2)]
	public int Build;
}
