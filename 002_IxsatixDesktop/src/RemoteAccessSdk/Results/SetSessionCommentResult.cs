namespace RemoteAccessSdk.Results;

/// <summary>Result of an attempt to set the attached session's comment.</summary>
public abstract record SetSessionCommentResult
{
    /// <summary>The call succeeded.</summary>
    public record Succeeded : SetSessionCommentResult, IOk;

    /// <summary>The remote host reported a timeout while servicing the request.</summary>
    public record TimeoutError : SetSessionCommentResult, ITimeoutError;
}
