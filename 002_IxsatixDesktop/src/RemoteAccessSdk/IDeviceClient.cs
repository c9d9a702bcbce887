using RemoteAccessSdk.Results;

namespace RemoteAccessSdk;

/// <summary>
/// A connection to one device, returned by <see cref="RemoteAccess.ConnectToDeviceAsync"/>.
/// </summary>
public interface IDeviceClient
{
    /// <summary>The file system of the device.</summary>
    IFileSystem FileSystem { get; }

    /// <summary>The VPN to the device's network.</summary>
    IVpn Vpn { get; }

    /// <summary>Lists the processes running on the device.</summary>
    Task<GetProcessListResult> GetProcessListAsync();

    /// <summary>Starts the executable file at <paramref name="filePath"/> on the device.</summary>
    Task<StartProcessResult> StartProcessAsync(string filePath);

    /// <summary>Ends a process running on the device.</summary>
    Task<EndProcessResult> EndProcessAsync(ProcessInfo process);

    /// <summary>Sets the comment of the attached session.</summary>
    Task<SetSessionCommentResult> SetSessionCommentAsync(string comment);

    /// <summary>Restarts the device.</summary>
    Task<RestartResult> RestartAsync();

    /// <summary>Closes the connection to the device.</summary>
    Task<DisconnectFromDeviceResult> DisconnectFromDeviceAsync();

    /// <summary>Connects to the device again after the connection was lost or closed.</summary>
    Task<ConnectToDeviceResult> ReconnectAsync();
}
