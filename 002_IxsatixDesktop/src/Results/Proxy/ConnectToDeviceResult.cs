namespace RemoteAccessSdk.Results;

/// <summary>
/// Represents the result from a proxy device connect
/// Success: <see cref="Succeeded"/>) <br />
/// Failures: <br />
/// - <see cref="InvalidAuthenticationToken" />
/// - <see cref="TimeoutError" />
/// - <see cref="GenericError" />
/// </summary>
public abstract record ConnectToDeviceResult
{
    /// <summary>
    /// The given credentials was not accepted by the endpoint
    /// </summary>
    public record InvalidAuthenticationToken(string Error) : ConnectToDeviceResult, IError;

    /// <summary>
    /// Failed to connect to endpoint within the given timeout interval
    /// </summary>
    public record TimeoutError : ConnectToDeviceResult, ITimeoutError;

    /// <summary>
    /// Generic error with a message
    /// </summary>
    public record GenericError(string Error) : ConnectToDeviceResult, IError;

    /// <summary>
    /// Successfully started a connection to the endpoint.
    /// <br />
    ///<b>NOTE!</b> It can still fail to connect if the endpoint reject the connection (<see cref="ConnectionRejectedByRemoteUser"/>).
    ///<br />
    ///On error from trying to connect, the device client will still be returned, just that accessing anything the device will throw an <see cref="NotConnectedError"/> until <see cref="IDeviceClient.ReconnectAsync"/> is called.
    ///<br/>
    /// </summary>
    public record Succeeded(IDeviceClient DeviceClient) : ConnectToDeviceResult, IOk;

    /// <summary>
    /// Cannot connect because the device was not found
    /// </summary>
    public record DeviceNotFound : ConnectToDeviceResult, IError
    {
        public string Error => "DeviceNotFound";
    }

    /// <summary>
    /// Cannot connect because there are no device seats available to use
    /// </summary>
    public record DeviceUnlicensed : ConnectToDeviceResult, IError
    {
        public string Error => "DeviceUnlicensed";
    }

    /// <summary>
    /// Cannot connect because the license has been expired
    /// </summary>
    public record DomainUnlicensed : ConnectToDeviceResult, IError
    {
        public string Error => "DomainUnlicensed";
    }

    /// <summary>
    /// Cannot connect because the account has used all the device connection activations
    /// </summary>
    public record DomainConnectionsExceeded : ConnectToDeviceResult, IError
    {
        public string Error => "DomainConnectionsExceeded";
    }

    /// <summary>
    /// Cannot connect because there is a version mismatch
    /// </summary>
    public record VersionMismatch : ConnectToDeviceResult, IError
    {
        public string Error => "VersionMismatch";
    }

    /// <summary>
    /// User at the endpoint rejected the incoming remote access connection
    /// </summary>
    public record ConnectionRejectedByRemoteUser : ConnectToDeviceResult, IError
    {
        public string Error => "RejectedByRemote";
    }
}
