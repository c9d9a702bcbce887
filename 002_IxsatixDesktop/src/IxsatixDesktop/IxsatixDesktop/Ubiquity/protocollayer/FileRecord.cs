/*
 * Describes a file record with unsigned Ticks, Attributes and Size, Hash, Salt and Payload byte
 * arrays, Title, Description, Owner and Label strings, many integer layout and status fields, a
 * list of IndexRange Records and a long Expiry. Its Order values run 0 through 24 in declaration
 * order, with no blank lines between fields.
 */
using System.Collections.Generic;

[InternalUse]
internal struct FileRecord
{
	[Order(0)]
	public uint Ticks;
	[Order(1)]
	public uint Attributes;
	[Order(2)]
	public uint Size;
	[Order(3)]
	public byte[] Hash;
	[Order(4)]
	public byte[] Salt;
	[Order(5)]
	public string Title;
	[Order(6)]
	public string Description;
	[Order(7)]
	public int Width;
	[Order(8)]
	public int Height;
	[Order(9)]
	public int OffsetX;
	[Order(10)]
	public int OffsetY;
	[Order(11)]
	public int Depth;
	[Order(12)]
	public int Rows;
	[Order(13)]
	public int Columns;
	[Order(14)]
	public int Margin;
	[Order(15)]
	public int Padding;
	[Order(16)]
	public int Priority;
	[Order(17)]
	public byte[] Payload;
	[Order(18)]
	public string Owner;
	[Order(19)]
	public int Status;
	[Order(20)]
	public int Retries;
	[Order(21)]
	public string Label;
	[Order(22)]
	public int Level;
	[Order(23)]
	public List<IndexRange> Records;
	[Order(24)]
	public long Expiry;
}
