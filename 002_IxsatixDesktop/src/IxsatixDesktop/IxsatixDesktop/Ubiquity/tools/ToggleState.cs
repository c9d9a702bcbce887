/// <summary>
/// Pairs IsEnabled and IsVisible booleans, and both are false by default.
/// </summary>
[InternalUse]
internal struct ToggleState
{
	[Order(0)]
	public bool IsEnabled;

	[Order(1)]
	public bool IsVisible;
}
