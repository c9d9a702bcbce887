using System.Threading;

/// <summary>
/// Numbers the sessions of this process.
/// </summary>
internal static class SessionIds
{
	private static int counter;
	private static int id;

	public static int NextCounter() => Interlocked.Increment(ref counter);

	public static int NextId() => Interlocked.Increment(ref id);
}
