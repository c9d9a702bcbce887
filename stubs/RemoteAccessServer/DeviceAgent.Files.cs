// Stand-in for the remote-access proxy server and the device agent: remote file operations (job R3).
using System.Collections;

namespace RemoteAccessServer;

internal sealed partial class DeviceAgent
{
    /// <summary>A path of the device as a path of this machine: the device's root is its folder. Null for a path outside it.</summary>
    private string OnDisk(string devicePath, bool rootAllowed = true)
    {
        string root = Path.TrimEndingDirectorySeparator(Path.GetFullPath(device.Folder));
        string path = Path.TrimEndingDirectorySeparator(Path.GetFullPath(Path.Join(root, devicePath)));
        return path.StartsWith(root + Path.DirectorySeparatorChar) || (rootAllowed && path == root) ? path : null;
    }

    private Task OnFolderContentRequest(NameItem request)
    {
        return ReplyFolder(OnDisk(request.Value));
    }

    private Task OnCreateFolderRequest(NameItem request)
    {
        string path = OnDisk(request.Value);
        return Change(path != null, () => Directory.CreateDirectory(path), path);
    }

    private Task OnDeleteRequest(NameItem request)
    {
        string path = OnDisk(request.Value, rootAllowed: false);
        return Change(File.Exists(path) || Directory.Exists(path), () =>
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, recursive: true);
            }
            else
            {
                File.Delete(path);
            }
        }, Path.GetDirectoryName(path));
    }

    private Task OnRenameRequest(NamePair request)
    {
        string source = OnDisk(request.Source, rootAllowed: false), target = OnDisk(request.Target, rootAllowed: false);
        return Change(target != null && (File.Exists(source) || Directory.Exists(source)), () =>
        {
            if (Directory.Exists(source))
            {
                Directory.Move(source, target);
            }
            else
            {
                File.Move(source, target);
            }
        }, Path.GetDirectoryName(target));
    }

    /// <summary>The temporary folder of this machine.</summary>
    private Task OnTemporaryFolder()
    {
        return Reply(DeviceMessageKind.TemporaryFolder, new NameItem { Value = Path.GetTempPath() });
    }

    /// <summary>The free space, in MB, of this machine's system disk.</summary>
    private Task OnAvailableDiskSpace()
    {
        DriveInfo disk = new DriveInfo(OperatingSystem.IsWindows() ? Path.GetPathRoot(Environment.SystemDirectory) : "/");
        return Reply(DeviceMessageKind.AvailableDiskSpace, new Counter2 { Value = (int)(disk.AvailableFreeSpace / (1024 * 1024)) });
    }

    /// <summary>Makes a change when its path is there, then answers with the content of the folder it changed; with nothing when a path is missing or the change fails.</summary>
    private Task Change(bool found, Action change, string changedFolder)
    {
        try
        {
            if (found)
            {
                change();
            }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            found = false;
        }
        return ReplyFolder(found ? changedFolder : null);
    }

    /// <summary>Answers with the entries of a folder (of a file: its own entry); with nothing when the path does not exist.</summary>
    private Task ReplyFolder(string path)
    {
        FileSystemInfo[] entries = Directory.Exists(path) ? new DirectoryInfo(path).GetFileSystemInfos()
            : File.Exists(path) ? new FileSystemInfo[] { new FileInfo(path) } : null;
        return Reply(DeviceMessageKind.FolderContent, entries == null ? null : new ItemList
        {
            Items = new ArrayList(entries.Select(entry => new FileMetadata2
            {
                Name = entry.Name,
                Size = entry is FileInfo file ? file.Length : 0,
                IsDirectory = entry is DirectoryInfo,
                CreationTime = entry.CreationTimeUtc,
                LastWriteTime = entry.LastWriteTimeUtc,
            }).ToArray()),
        });
    }
}
