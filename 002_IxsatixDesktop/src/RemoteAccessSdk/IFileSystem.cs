using RemoteAccessSdk.Results;

namespace RemoteAccessSdk;

/// <summary>
/// The file system of a connected device.
/// </summary>
public interface IFileSystem
{
    /// <summary>Creates the folder <paramref name="folderPath"/> on the device.</summary>
    Task<CreateFolderResult> CreateFolderAsync(string folderPath);

    /// <summary>Deletes the file or folder at <paramref name="path"/> on the device.</summary>
    Task<DeleteFileResult> DeleteAsync(string path);

    /// <summary>Copies the remote file or folder <paramref name="remotePath"/> into the local folder <paramref name="localPath"/>.</summary>
    Task<DownloadResult> DownloadAsync(string remotePath, string localPath, FileTransferBehavior behavior = FileTransferBehavior.Cancel);

    /// <summary>Tells whether a file or folder exists at <paramref name="path"/> on the device.</summary>
    Task<ExistsFileResult> ExistsAsync(string path);

    /// <summary>Free space on the device's system disk.</summary>
    Task<GetAvailableSpaceOnOSDiskResult> GetAvailableSpaceOnOSDiskAsync();

    /// <summary>Lists the content of the folder <paramref name="path"/> on the device.</summary>
    Task<GetFolderContentResult> GetFolderContentAsync(string path);

    /// <summary>The device's temporary folder.</summary>
    Task<GetSystemTemporaryFolderResult> GetSystemTemporaryFolderAsync();

    /// <summary>Renames or moves <paramref name="sourcePath"/> to <paramref name="targetPath"/> on the device.</summary>
    Task<RenameFileResult> RenameAsync(string sourcePath, string targetPath);

    /// <summary>Copies the local file or folder <paramref name="localPath"/> into the remote folder <paramref name="remotePath"/>.</summary>
    Task<UploadResult> UploadAsync(string localPath, string remotePath, FileTransferBehavior behavior = FileTransferBehavior.Cancel);
}
