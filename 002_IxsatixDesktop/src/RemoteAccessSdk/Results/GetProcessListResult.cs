using System.Collections.Generic;

namespace RemoteAccessSdk.Results;

public abstract record GetProcessListResult
{
    public record Succeeded(IReadOnlyCollection<ProcessInfo> Processes) : GetProcessListResult, IOk;

    public record TimeoutError : GetProcessListResult, ITimeoutError;
}
