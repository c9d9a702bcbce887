/// <summary>
/// Holds integer Layer and Depth values and a Label, and SchemaSnapshot and SchemaDefinition keep
/// lists of these.
/// </summary>
[InternalUse]
internal struct LayerInfo
{
	[Order(0)]
	public int Layer;

	[Order(1)]
	public int Depth;

	[Order(2)]
	public string Label;
}
