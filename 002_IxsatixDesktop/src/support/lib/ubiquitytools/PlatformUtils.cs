using System.Threading;

/// <summary>
/// Helpers for the platform a client runs on.
/// </summary>
internal static class PlatformUtils
{
    private static int lastIdentifier;

    /// <summary>
    /// Returns a new identifier, unique in this process.
    /// </summary>
    public static int GetIdentifier()
    {
        return Interlocked.Increment(ref lastIdentifier);
    }
}
