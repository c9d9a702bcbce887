/*
 * Describes one file's status: Id, Name, Size, Path, Created and Modified DateTimeOffset values,
 * integer Attributes, an IsReadOnly flag and a Description.
 */
using System;

[InternalUse]
internal struct FileStatus
{
	[Order(0)]
	public int Id;

	[Order(1)]
	public string Name;

	[Order(2)]
	public int Size;

	[Order(3)]
	public string Path;

	[Order(4)]
	public DateTimeOffset Created;

	[Order(5)]
	public DateTimeOffset Modified;

	[Order(6)]
	public int Attributes;

	[Order(7)]
	public bool IsReadOnly;

	[Order(8)]
	public string Description;
}
