/*
 * Disconnect outcomes are success or timeout, as data-free records matched by type.
 */
namespace RemoteAccessSdk.Results;

public abstract record DisconnectFromDeviceResult
{
    public record Succeeded : DisconnectFromDeviceResult, IOk;
    public record TimeoutError : DisconnectFromDeviceResult, ITimeoutError;
}
