namespace ZENSATIA.Common;

/// <summary>
/// A four-part version number, kept as one number (16 bits a part, major first).
/// </summary>
internal sealed record ZENSATIAVersion
{
	private readonly long number;

	public ZENSATIAVersion(long number)
	{
		this.number = number;
	}

	public ZENSATIAVersion(int major, int minor, int build, int revision)
		: this(((long)(ushort)major << 48) | ((long)(ushort)minor << 32) | ((long)(ushort)build << 16) | (ushort)revision)
	{
	}

	public long ToNumber() => number;
}
