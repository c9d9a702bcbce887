/// <summary>
/// Pairs a FileMetadata2 Inner with an integer Count.
/// </summary>
[InternalUse]
internal struct CountedWrapper
{
	[Order(0)]
	public FileMetadata2 Inner;

	[Order(1)]
	public int Count;
}
