/// <summary>
/// Describes one option: Name, Description, an integer Rank, IsEnabled, IsHidden, IsLocked and
/// IsDefault flags, and Key and Secret byte arrays.
/// </summary>
[InternalUse]
internal struct OptionDescriptor
{
	[Order(0)]
	public string Name;

	[Order(1)]
	public string Description;

	[Order(2)]
	public int Rank;

	[Order(3)]
	public bool IsEnabled;

	[Order(4)]
	public bool IsHidden;

	[Order(5)]
	public bool IsLocked;

	[Order(6)]
	public bool IsDefault;

	[Order(7)]
	public byte[] Key;

	[Order(8)]
	public byte[] Secret;
}
