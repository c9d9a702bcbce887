[InternalUse]
internal struct LinkPair
{
	[Order(0)]
	public int Kind;

	[Order(1)]
	public ItemRef Source;

	[Order(2)]
	public ItemRef Target;
}
