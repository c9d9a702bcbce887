/*
 * File-deletion outcomes as nested records of one abstract record; only the not-found case carries
 * data, the path that its message reports.
 */
namespace RemoteAccessSdk.Results;

public abstract record DeleteFileResult
{
    public record InvalidArguments : DeleteFileResult, IInvalidArguments;
    public record RemoteFileNotFound(string Path) : DeleteFileResult, IError
    {
        public string Error => $"Cannot find {Path} on the remote.";
    }
    public record Succeeded : DeleteFileResult, IOk;
    public record TimeoutError : DeleteFileResult, ITimeoutError;
}
