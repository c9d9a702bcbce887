/// <summary>
/// Wraps a single integer Revision, which is zero when default-constructed.
/// </summary>
[InternalUse]
internal struct RevisionInfo
{
	[Order(0)]
	public int Revision;
}
