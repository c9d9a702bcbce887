using System.Collections.Generic;

namespace RemoteAccessSdk.Results;

public abstract record GetFolderContentResult
{
    public record InvalidArguments : GetFolderContentResult, IInvalidArguments;

    public record Succeeded(IReadOnlyCollection<FileInfo> Files) : GetFolderContentResult, IOk;

    public record TimeoutError : GetFolderContentResult, ITimeoutError;
}
