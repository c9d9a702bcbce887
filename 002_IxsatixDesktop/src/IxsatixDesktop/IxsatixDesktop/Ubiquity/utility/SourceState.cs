[InternalUse]
internal struct SourceState
{
	[Order(0)]
	public ItemRef Source;

	[Order(1)]
	public bool IsReady;
}
