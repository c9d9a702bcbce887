/// <summary>
/// Holds Host, Port and Path, and Port is kept as a string, not a number.
/// </summary>
[InternalUse]
internal struct Endpoint2
{
	[Order(0)]
	public string Host;

	[Order(1)]
	public string Port;

	[Order(2)]
	public string Path;
}
