namespace RemoteAccessSdk.Results;

/// <summary>Result of a restart request against the remote host.</summary>
public abstract record RestartResult
{
    /// <summary>The call succeeded.</summary>
    public record Succeeded : RestartResult, IOk;

    /// <summary>The remote host reported a timeout while servicing the request.</summary>
    public record TimeoutError : RestartResult, ITimeoutError;
}
