/*
 * Fixed list of three supported format names, with Binary as the default.
 */
using System.Net.NetworkInformation;

internal static class KnownNames
{
    public static readonly string[] SupportedNames = { "Binary", "CSV", "Report" };
    public static readonly string DefaultName = "Binary";
}
