/// <summary>
/// Pairs a SourceInfo Source with Name and Description strings.
/// </summary>
[InternalUse]
internal struct SourceDescriptor
{
	[Order(0)]
	public SourceInfo Source;

	[Order(1)]
	public string Name;

	[Order(2)]
	public string Description;
}
