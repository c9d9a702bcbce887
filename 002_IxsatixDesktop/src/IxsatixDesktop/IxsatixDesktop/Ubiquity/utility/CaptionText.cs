/// <summary>
/// Wraps a single Caption string at Order position 0.
/// </summary>
[InternalUse]
internal struct CaptionText
{
	[Order(0)]
	public string Caption;
}
