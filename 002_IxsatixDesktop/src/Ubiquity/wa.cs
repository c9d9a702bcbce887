using System;

/// <summary>
/// Clock ticks and random seeds for connections.
/// </summary>
internal static class wa
{
    // Milliseconds since the system started.
    public static int hbg()
    {
        return Environment.TickCount;
    }

    public static int hbh()
    {
        return Random.Shared.Next();
    }
}
