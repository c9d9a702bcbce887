/*
 * Describes a stored file: Data bytes, a separate Size, a Name, IsCompressed, IsEncrypted,
 * IsSigned, IsReadOnly, IsHidden, IsArchived and IsDeleted flags, a CopyOptions Policy and a
 * Modified DateTime, ordered 0 to 11.
 */
using System;

[InternalUse]
internal struct StoredFile
{
	[Order(0)]
	public byte[] Data;

	[Order(1)]
	public int Size;

	[Order(2)]
	public string Name;

	[Order(3)]
	public bool IsCompressed;

	[Order(4)]
	public bool IsEncrypted;

	[Order(5)]
	public bool IsSigned;

	[Order(6)]
	public CopyOptions Policy;

	[Order(7)]
	public bool IsReadOnly;

	[Order(8)]
	public bool IsHidden;

	[Order(9)]
	public bool IsArchived;

	[Order(10)]
	public bool IsDeleted;

	[Order(11)]
	public DateTime Modified;
}
