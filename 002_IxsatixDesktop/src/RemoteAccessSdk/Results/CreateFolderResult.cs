/*
 * Folder-creation outcomes as data-free nested records of one abstract record, told apart by type
 * alone.
 */
namespace RemoteAccessSdk.Results;

public abstract record CreateFolderResult
{
    public record InvalidArguments : CreateFolderResult, IInvalidArguments;
    public record Succeeded : CreateFolderResult, IOk;
    public record TimeoutError : CreateFolderResult, ITimeoutError;
}
