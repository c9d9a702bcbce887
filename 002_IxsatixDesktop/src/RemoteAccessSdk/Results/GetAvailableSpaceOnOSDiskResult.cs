namespace RemoteAccessSdk.Results;

public abstract record GetAvailableSpaceOnOSDiskResult
{
    public record Succeeded(int SizeInMegabytes) : GetAvailableSpaceOnOSDiskResult, IOk;

    public record TimeoutError : GetAvailableSpaceOnOSDiskResult, ITimeoutError;
}
