using System;

/// <summary>
/// Clock ticks and random seeds for connections.
/// </summary>
internal static class ConnectionClock
{
    // Milliseconds since the system started.
    public static int TickCount()
    {
        return Environment.TickCount;
    }

    public static int NewSeed()
    {
        return Random.Shared.Next();
    }
}
