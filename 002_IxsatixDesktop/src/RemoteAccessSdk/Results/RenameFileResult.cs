namespace RemoteAccessSdk.Results;

/// <summary>Result of a rename-file request against the remote host.</summary>
public abstract record RenameFileResult
{
    /// <summary>The arguments to the rename-file call were invalid.</summary>
    public record InvalidArguments : RenameFileResult, IInvalidArguments;

    /// <summary>The call succeeded.</summary>
    public record Succeeded : RenameFileResult, IOk;

    /// <summary>The remote host reported a timeout while servicing the request.</summary>
    public record TimeoutError : RenameFileResult, ITimeoutError;

    /// <summary>The specified <paramref name="Path" /> does not exist on the remote host.</summary>
    /// <param name="Path">The invalid remote file path.</param>
    public record RemoteFileNotFound(string Path) : RenameFileResult, IError
    {
        /// <inheritdoc />
        public string Error => $"The file on the remote host at '{Path}' does not exist";
    }
}
