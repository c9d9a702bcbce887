/// <summary>
/// Client versions from which devices offer a feature.
/// </summary>
internal static class VersionConstants
{
	public static readonly long ZensatiaVersion4_0_0_14 = new ZENSATIA.Common.ZENSATIAVersion(4, 0, 0, 14).ToNumber();

	public static readonly long ZensatiaVersion6_9_0_0 = new ZENSATIA.Common.ZENSATIAVersion(6, 9, 0, 0).ToNumber();

	public static readonly long ZensatiaVersion7_9_0_0 = new ZENSATIA.Common.ZENSATIAVersion(7, 9, 0, 0).ToNumber();
}
