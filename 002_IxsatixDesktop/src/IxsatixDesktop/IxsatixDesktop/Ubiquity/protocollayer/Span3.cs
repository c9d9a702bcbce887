/// <summary>
/// Ties a TransferRequest Source to Start and End integers plus Prefix and Suffix strings.
/// </summary>
[InternalUse]
internal struct Span3
{
	[Order(0)]
	public TransferRequest Source;

	[Order(1)]
	public int Start;

	[Order(2)]
	public int End;

	[Order(3)]
	public string Prefix;

	[Order(4)]
	public string Suffix;
}
