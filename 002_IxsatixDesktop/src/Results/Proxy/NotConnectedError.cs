namespace RemoteAccessSdk.Results;

/// <summary>
/// Thrown by a device client that is not connected to its device, until <see cref="IDeviceClient.ReconnectAsync"/> connects it again.
/// </summary>
public class NotConnectedError : Exception
{
    public NotConnectedError()
        : base("The device client is not connected to its device")
    {
    }
}
