/// <summary>
/// Holds one IsEnabled boolean, which is false in a default instance.
/// </summary>
[InternalUse]
internal struct FeatureFlag
{
	[Order(0)]
	public bool IsEnabled;
}
