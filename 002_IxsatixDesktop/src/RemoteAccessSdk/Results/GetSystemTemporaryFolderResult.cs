namespace RemoteAccessSdk.Results;

public abstract record GetSystemTemporaryFolderResult
{
    public record Succeeded(string FolderName) : GetSystemTemporaryFolderResult, IOk;

    public record TimeoutError : GetSystemTemporaryFolderResult, ITimeoutError;
}
