namespace RemoteAccessSdk.Results;

public abstract record ExistsFileResult
{
    public record InvalidArguments : ExistsFileResult, IInvalidArguments;

    public record Succeeded(bool Exists) : ExistsFileResult, IOk;

    public record TimeoutError : ExistsFileResult, ITimeoutError;
}
