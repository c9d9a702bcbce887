/// <summary>
/// Holds Host, Scheme, Path and Query strings, and Order puts Host before Scheme.
/// </summary>
[InternalUse]
internal struct UrlParts
{
	[Order(0)]
	public string Host;

	[Order(1)]
	public string Scheme;

	[Order(2)]
	public string Path;

	[Order(3)]
	public string Query;
}
