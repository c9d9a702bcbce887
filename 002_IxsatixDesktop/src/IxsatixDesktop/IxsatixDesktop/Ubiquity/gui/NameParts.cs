/// <summary>
/// Splits a name into First, Middle and Last string fields.
/// </summary>
[InternalUse]
internal struct NameParts
{
	[Order(0)]
	public string First;

	[Order(1)]
	public string Middle;

	[Order(2)]
	public string Last;
}
