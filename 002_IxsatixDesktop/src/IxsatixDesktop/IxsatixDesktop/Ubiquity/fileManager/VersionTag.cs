/// <summary>
/// Holds Major and Minor integers followed by a free-form Tag string.
/// </summary>
[InternalUse]
internal struct VersionTag
{
	[Order(0)]
	public int Major;

	[Order(1)]
	public int Minor;

	[Order(2)]
	public string Tag;
}
