/// <summary>
/// Wraps a single Text string at Order position 0.
/// </summary>
[InternalUse]
internal struct TextValue
{
	[Order(0)]
	public string Text;
}
