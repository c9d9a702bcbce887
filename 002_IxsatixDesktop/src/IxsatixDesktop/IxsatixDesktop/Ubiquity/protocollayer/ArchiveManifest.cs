/*
 * Describes an archive manifest with unsigned Flags, Attributes and Size, Header, Body, Footer and
 * Signature byte arrays, naming strings, a long run of integer geometry fields, Version and
 * Revision numbers, and an ArrayList of Items. Its Order values run 0 through 26 in declaration
 * order.
 */
using System.Collections;

[InternalUse]
internal struct ArchiveManifest
{
	[Order(0)]
	public uint Flags;

	[Order(1)]
	public uint Attributes;

	[Order(2)]
	public uint Size;

	[Order(3)]
	public byte[] Header;

	[Order(4)]
	public byte[] Body;

	[Order(5)]
	public byte[] Footer;

	[Order(6)]
	public string Name;

	[Order(7)]
	public string Path;

	[Order(8)]
	public string Owner;

	[Order(9)]
	public int Width;

	[Order(10)]
	public int Height;

	[Order(11)]
	public int X;

	[Order(12)]
	public int Y;

	[Order(13)]
	public int Z;

	[Order(14)]
	public int Depth;

	[Order(15)]
	public int Rows;

	[Order(16)]
	public int Columns;

	[Order(17)]
	public int Scale;

	[Order(18)]
	public int Rotation;

	[Order(19)]
	public int Opacity;

	[Order(20)]
	public byte[] Signature;

	[Order(21)]
	public string MimeType;

	[Order(22)]
	public int Version;

	[Order(23)]
	public int Revision;

	[Order(24)]
	public string Title;

	[Order(25)]
	public int Order;

	/// <summary>
	/// Items is an untyped ArrayList, so each element must be cast when read and a default instance
	/// holds null.
	/// </summary>
	[Order(26)]
	public ArrayList Items;
}
