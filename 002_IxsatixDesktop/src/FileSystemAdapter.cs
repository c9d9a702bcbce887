/*
 * Adapts remote-access file system calls onto an inner document service and turns each outcome
 * into a typed SDK result. Each method that takes paths first rejects a null or empty path with an
 * InvalidArguments result, without calling the service. Otherwise it awaits the matching inner
 * call and maps the returned value or code to a result variant. A TimeoutException becomes a
 * TimeoutError result, while any other exception, including the InvalidOperationException thrown
 * for unmapped codes, reaches the caller. The only state is the inner service reference, so calls
 * need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RemoteAccessSdk;
using RemoteAccessSdk.Results;

using FileInfo = RemoteAccessSdk.FileInfo;

/// <summary>Implementation of the <see cref="RemoteAccessSdk.IFileSystem"/> interface for remote client file access.</summary>
/// <remarks>
///     This is an adapter that converts the Remote access file system interface to the file system operations of the inner service.
/// </remarks>
/// <param name="inner">Inner service instance to adapt to the remote access client interfaces/APIs</param>
internal sealed class FileSystemAdapter( IDocumentService2 inner )
    : RemoteAccessSdk.IFileSystem
{
    /// <inheritdoc/>
    public async Task<CreateFolderResult> CreateFolderAsync( string folderPath )
    {
        // Only null and "" are rejected here; a whitespace-only path such as " " passes the check
        // and goes to the inner service.
        if(string.IsNullOrEmpty( folderPath ))
        {
            return new CreateFolderResult.InvalidArguments( );
        }

        // Only timeouts are caught, so any other failure from the service escapes this method as
        // an exception rather than a result.
        try
        {
            await inner.CreateFolderAsync( folderPath );
            return new CreateFolderResult.Succeeded( );
        }
        catch(TimeoutException)
        {
            return new CreateFolderResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<DeleteFileResult> DeleteAsync( string path )
    {
        if(string.IsNullOrEmpty( path ))
        {
            return new DeleteFileResult.InvalidArguments( );
        }

        try
        {
            FileServiceResults.DeleteResultCode result = await inner.DeleteAsync( path );
            // Only Success and RemoteFileNotFound are mapped. Any other code throws
            // InvalidOperationException, which the timeout handler below does not catch.
            return result switch
            {
                FileServiceResults.DeleteResultCode.Success => new DeleteFileResult.Succeeded( ),
                FileServiceResults.DeleteResultCode.RemoteFileNotFound => new DeleteFileResult.RemoteFileNotFound( path ),
                _ => throw new InvalidOperationException( ),
            };
        }
        catch(TimeoutException)
        {
            return new DeleteFileResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<DownloadResult> DownloadAsync( string remotePath, string localPath, FileTransferBehavior behavior = FileTransferBehavior.Cancel )
    {
        if(string.IsNullOrEmpty( remotePath ) || string.IsNullOrEmpty( localPath ))
        {
            return new DownloadResult.InvalidArguments( );
        }

        try
        {
            // When no behavior is given, the SDK default Cancel is converted to the service's own
            // enum before the call.
            FileServiceResults.OperationResult result = await inner.DownloadFileAsync( remotePath, localPath, behavior.AsServiceBehavior( ) );
            // Codes are mapped from the download's point of view: the remote side is read and the
            // local side is written. CannotWrite and CannotOverwrite both become
            // CannotWriteLocalFile. Codes with no case here, such as CannotAccessDirectory, fall
            // through to GenericError, whose message is the resource text, a colon and the code
            // name.
            return result switch
            {
                FileServiceResults.OperationResult.SuccessResult => new DownloadResult.Succeeded( ),
                FileServiceResults.OperationResult.CancelledResult => new DownloadResult.Cancelled( ),
                FileServiceResults.OperationResult.ErrorResult failed => failed.GetErrorCode( ) switch
                {
                    CopyResult.CannotCreateDirectory => new DownloadResult.CannotCreateLocalFolder( ),
                    CopyResult.CannotWrite or CopyResult.CannotOverwrite => new DownloadResult.CannotWriteLocalFile( ),
                    CopyResult.DirectoryDoesNotExist => new DownloadResult.CannotWriteLocalFolder( ),
                    CopyResult.CannotReadFile => new DownloadResult.CannotReadRemoteFile( ),
                    _ => new DownloadResult.GenericError( $"{SDKResources.UnknownFileSystemErrorCode}: {failed.GetErrorCode( )}" ),
                },
                _ => throw new InvalidOperationException( ),
            };
        }
        catch(TimeoutException)
        {
            return new DownloadResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<ExistsFileResult> ExistsAsync( string path )
    {
        if(string.IsNullOrEmpty( path ))
        {
            return new ExistsFileResult.InvalidArguments( );
        }

        try
        {
            // The success result wraps the answer from the inner service as it is.
            return new ExistsFileResult.Succeeded( await inner.ExistsAsync( path ) );
        }
        catch(TimeoutException)
        {
            return new ExistsFileResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<GetAvailableSpaceOnOSDiskResult> GetAvailableSpaceOnOSDiskAsync( )
    {
        try
        {
            // No arguments are passed, so there is no validation step and only a timeout produces
            // a failure result.
            return new GetAvailableSpaceOnOSDiskResult.Succeeded( await inner.GetAvailableSpaceOnOSDiskAsync( ) );
        }
        catch(TimeoutException)
        {
            return new GetAvailableSpaceOnOSDiskResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<GetFolderContentResult> GetFolderContentAsync( string path )
    {
        if(string.IsNullOrEmpty( path ))
        {
            return new GetFolderContentResult.InvalidArguments( );
        }

        try
        {
            // An empty folder yields an empty collection and still produces a Succeeded result.
            IReadOnlyCollection<FolderContentItem> content = await inner.GetFolderContentAsync( path );
            // Each service item is copied into a new SDK FileInfo, and the spread collects the
            // projections into a new collection. A missing creation or write time becomes the
            // property's default value instead of a converted timestamp, so callers cannot tell an
            // absent time from that default.
            return new GetFolderContentResult.Succeeded( [.. content.Select( c => new FileInfo
            {
                CreationTimeUTC = c.CreationTimeUTC is not null ? c.CreationTimeUTC.ToDateTime( ) : default,
                LastWriteTimeUTC = c.LastWriteTimeUTC is not null ? c.LastWriteTimeUTC.ToDateTime( ) : default,
                IsFolder = c.IsFolder,
                Size = c.Size,
                Name = c.Name,
            } )] );
        }
        catch(TimeoutException)
        {
            return new GetFolderContentResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<GetSystemTemporaryFolderResult> GetSystemTemporaryFolderAsync( )
    {
        try
        {
            // The SDK's system temporary folder request is served by the inner service's
            // temporary-folder call, and its value is wrapped without change.
            return new GetSystemTemporaryFolderResult.Succeeded( await inner.GetTemporaryFolderAsync( ) );
        }
        catch(TimeoutException)
        {
            return new GetSystemTemporaryFolderResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<RenameFileResult> RenameAsync( string sourcePath, string targetPath )
    {
        if(string.IsNullOrEmpty( sourcePath ) || string.IsNullOrEmpty( targetPath ))
        {
            return new RenameFileResult.InvalidArguments( );
        }

        try
        {
            FileServiceResults.RenameResultCode result = await inner.RenameAsync( sourcePath, targetPath );
            // As in the delete mapping, an unmapped code throws. A not-found result reports the
            // source path, since the source is what must exist.
            return result switch
            {
                FileServiceResults.RenameResultCode.Success => new RenameFileResult.Succeeded( ),
                FileServiceResults.RenameResultCode.RemoteFileNotFound => new RenameFileResult.RemoteFileNotFound( sourcePath ),
                _ => throw new InvalidOperationException( ),
            };
        }
        catch(TimeoutException)
        {
            return new RenameFileResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<UploadResult> UploadAsync( string localPath, string remotePath, FileTransferBehavior behavior = FileTransferBehavior.Cancel )
    {
        if(string.IsNullOrEmpty( remotePath ) || string.IsNullOrEmpty( localPath ))
        {
            return new UploadResult.InvalidArguments( );
        }

        try
        {
            // The local path comes first, matching this method's own parameter order, unlike the
            // download call, which takes the remote path first.
            FileServiceResults.OperationResult result = await inner.UploadFileAsync( localPath, remotePath, behavior.AsServiceBehavior( ) );
            // The directions are reversed from the download mapping: CannotCreateDirectory now
            // refers to the remote folder and CannotAccessDirectory to the local one.
            // DirectoryDoesNotExist has no case here, so it reaches GenericError.
            return result switch
            {
                FileServiceResults.OperationResult.SuccessResult => new UploadResult.Succeeded( ),
                FileServiceResults.OperationResult.CancelledResult => new UploadResult.Cancelled( ),
                FileServiceResults.OperationResult.ErrorResult failed => failed.GetErrorCode( ) switch
                {
                    CopyResult.CannotCreateDirectory => new UploadResult.CannotWriteRemoteFolder( ),
                    CopyResult.CannotWrite or CopyResult.CannotOverwrite => new UploadResult.CannotWriteRemoteFile( ),
                    CopyResult.CannotAccessDirectory => new UploadResult.CannotReadLocalFolder( ),
                    CopyResult.CannotReadFile => new UploadResult.CannotReadLocalFile( ),
                    _ => new UploadResult.GenericError( $"{SDKResources.UnknownFileSystemErrorCode}: {failed.GetErrorCode( )}" ),
                },
                _ => throw new InvalidOperationException( ),
            };
        }
        catch(TimeoutException)
        {
            return new UploadResult.TimeoutError( );
        }
    }
}
