/*
 * Holds a Count plus Quota, FileRecord2, EventRecord and LayerInfo lists, the same four lists that
 * SchemaSnapshot carries.
 */
using System.Collections.Generic;

[InternalUse]
internal struct SchemaDefinition
{
	[Order(0)]
	public int Count;

	[Order(1)]
	public List<Quota> Fields;

	[Order(2)]
	public List<FileRecord2> Rules;

	[Order(3)]
	public List<EventRecord> Steps;

	[Order(4)]
	public List<LayerInfo> Layers;
}
