namespace RemoteAccessSdk;

/// <summary>
/// A process running on the remote device.
/// </summary>
/// <param name="ProcessId">Identifier of the process on the device.</param>
/// <param name="Name">Name of the process.</param>
public record ProcessInfo(int ProcessId, string Name);
