// Stand-in for the remote-access proxy server and the device agent: the end of a session and the device's restart (job R6).
namespace RemoteAccessServer;

internal sealed partial class DeviceAgent
{
    // How long a restarting device stays away.
    private static readonly TimeSpan RestartTime = TimeSpan.FromSeconds(2);

    /// <summary>True once the agent has left the client's session: the server then drops it.</summary>
    public bool IsGone { get; private set; }

    /// <summary>Leaves the client's session and tells it so.</summary>
    private Task OnDisconnect()
    {
        IsGone = true;
        return Reply(DeviceMessageKind.Disconnect, null);
    }

    /// <summary>Restarts the device: its agent goes offline and leaves the session, then answers; it is back online after a moment.</summary>
    private async Task OnRestart()
    {
        Console.WriteLine($"{device.Name}: restarting");
        device.Online = false;
        _ = Task.Delay(RestartTime).ContinueWith(_ =>
        {
            device.Online = true;
            Console.WriteLine($"{device.Name}: back online");
        });
        await OnDisconnect();
        await Reply(DeviceMessageKind.Restart, null);
    }
}
