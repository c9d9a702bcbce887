namespace RemoteAccessSdk.Results;

/// <summary>Result of a start-process request against the remote host.</summary>
public abstract record StartProcessResult
{
    /// <summary>The file specified by the request is not executable as a process.</summary>
    public record FileNotExecutable : StartProcessResult, IError
    {
        /// <inheritdoc />
        public string Error => "The file specified is not executable as a process";
    }

    /// <summary>The arguments to the start-process call were invalid.</summary>
    public record InvalidArguments : StartProcessResult, IInvalidArguments;

    /// <summary>The call succeeded.</summary>
    public record Succeeded : StartProcessResult, IOk;

    /// <summary>The remote host reported a timeout while servicing the request.</summary>
    public record TimeoutError : StartProcessResult, ITimeoutError;
}
