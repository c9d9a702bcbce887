/*
 * Holds a Version, an OwnerBox and lists of Quota, FileRecord2, EventRecord, LayerInfo and Segment
 * items. Compared with SchemaDefinition it has Version for Count and adds Owner and Actions.
 */
using System.Collections.Generic;

[InternalUse]
internal struct SchemaSnapshot
{
	[Order(0)]
	public int Version;

	[Order(1)]
	public OwnerBox Owner;

	[Order(2)]
	public List<Quota> Fields;

	[Order(3)]
	public List<FileRecord2> Rules;

	[Order(4)]
	public List<EventRecord> Steps;

	[Order(5)]
	public List<LayerInfo> Layers;

	[Order(6)]
	public List<Segment> Actions;
}
