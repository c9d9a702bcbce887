/// <summary>
/// Bundles Priority, Index, Target and Fallback EntryRef values, IsEnabled, IsVisible and IsLocked
/// flags, Timeout, Retries and a CopyOptions Policy, ordered 0 to 9.
/// </summary>
[InternalUse]
internal struct RoutingRule
{
	[Order(0)]
	public int Priority;

	[Order(1)]
	public int Index;

	[Order(2)]
	public EntryRef Target;

	[Order(3)]
	public bool IsEnabled;

	[Order(4)]
	public int Timeout;

	[Order(5)]
	public bool IsVisible;

	[Order(6)]
	public int Retries;

	[Order(7)]
	public EntryRef Fallback;

	[Order(8)]
	public bool IsLocked;

	[Order(9)]
	public CopyOptions Policy;
}
