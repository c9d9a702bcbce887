// Stand-in for the remote-access proxy server and the device agent: uploads and downloads (job R4).
using System.IO.Compression;

namespace RemoteAccessServer;

internal sealed partial class DeviceAgent
{
    private BinaryWriter transferWriter;
    private TaskCompletionSource<ShareEntry?> transferAcknowledge;
    private volatile bool transferCancelled;
    private int transferSequence;

    /// <summary>An item of an upload: a folder, a question about a file, or a chunk of one; acknowledged with what happened.</summary>
    private async Task OnTransferItem(MediaItem item)
    {
        if (item.Flags == TransferFlags.End)
        {
            transferWriter?.Dispose();
            transferWriter = null;
            return;
        }
        string path = OnDisk(Path.Join(item.Folder, item.Name), rootAllowed: false);
        bool overwrite = (item.Flags & TransferFlags.Overwrite) != 0;
        CopyResult result = CopyResult.Success;
        long length = 0;
        try
        {
            if (path == null)
            {
                result = item.IsDirectory ? CopyResult.CannotCreateDirectory : CopyResult.CannotWrite;
            }
            else if (item.IsDirectory)
            {
                result = Directory.Exists(path) ? CopyResult.DirectoryAlreadyExists : CopyResult.Success;
                Directory.CreateDirectory(path);
            }
            else if ((item.Flags & TransferFlags.Query) != 0)
            {
                result = !Directory.Exists(OnDisk(item.Folder)) ? CopyResult.DirectoryDoesNotExist
                    : File.Exists(path) ? CopyResult.ExistingFile : CopyResult.FileDoesntExist;
                length = result == CopyResult.ExistingFile ? new FileInfo(path).Length : 0;
            }
            else
            {
                if ((item.Flags & TransferFlags.First) != 0)
                {
                    transferWriter?.Dispose();
                    transferWriter = null;
                    transferWriter = new BinaryWriter(File.Open(path, (item.Flags & TransferFlags.Resume) != 0 ? FileMode.Append : FileMode.Create));
                }
                transferWriter?.Write(await ZLibCompression.DecompressAsync(item.CompressedData, 0));
                if ((item.Flags & TransferFlags.Last) != 0)
                {
                    transferWriter?.Dispose();
                    transferWriter = null;
                }
            }
        }
        catch (UnauthorizedAccessException)
        {
            result = item.IsDirectory ? CopyResult.CannotCreateDirectoryForUnauthorizedAccess : overwrite ? CopyResult.CannotOverwriteForUnauthorizedAccess : CopyResult.CannotWriteForUnauthorizedAccess;
        }
        catch (IOException)
        {
            result = item.IsDirectory ? CopyResult.CannotCreateDirectory : overwrite ? CopyResult.CannotOverwrite : CopyResult.CannotWrite;
        }
        if (item.Sequence != 0)
        {
            await Reply(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = item.Name, Folder = item.Folder, Sequence = item.Sequence, Result = result, Length = length });
        }
    }

    /// <summary>Gives an uploaded file or folder the times it has on the client.</summary>
    private Task OnFileTimestamps(TimestampSet times)
    {
        string path = OnDisk(times.Name, rootAllowed: false);
        if (path == null)
        {
            return Task.CompletedTask;
        }
        FileSystemInfo info = Directory.Exists(path) ? new DirectoryInfo(path) : new FileInfo(path);
        try
        {
            info.CreationTime = times.Created;
            info.LastWriteTime = times.Modified;
            info.LastAccessTime = times.Accessed;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"{device.Name}: no times for {times.Name}: {ex.Message}");
        }
        return Task.CompletedTask;
    }

    /// <summary>A download: sends the asked file or folder to the client's folder, then the end of the transfer.</summary>
    private Task OnTransferRequest(ProtocolMessage request)
    {
        transferCancelled = false;
        _ = Task.Run(async () =>
        {
            try
            {
                await SendTransferAsync(OnDisk(Path.Join(request.SourceFolder, request.Name)) ?? throw new FileNotFoundException("outside the device folder"), request.Name, request.TargetFolder);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{device.Name}: cannot send {request.Name}: {ex.Message}");
                await Reply(DeviceMessageKind.FileTransferAck, new ShareEntry { Name = request.Name, Folder = request.SourceFolder, Result = CopyResult.CannotReadFile });
            }
            await Reply(DeviceMessageKind.FileTransfer, new MediaItem { Flags = TransferFlags.End });
        });
        return Task.CompletedTask;
    }

    private async Task SendTransferAsync(string source, string name, string folder)
    {
        ShareEntry? answer;
        if (Directory.Exists(source))
        {
            answer = await SendTransferItemAsync(new MediaItem { Flags = TransferFlags.First, IsDirectory = true, Name = name, Folder = folder });
            foreach (string entry in answer?.Result == CopyResult.Success ? Directory.GetFileSystemEntries(source) : [])
            {
                await SendTransferAsync(entry, Path.GetFileName(entry), Path.Join(folder, name));
            }
            return;
        }
        using FileStream stream = File.OpenRead(source);
        answer = await SendTransferItemAsync(new MediaItem { Flags = TransferFlags.Query, Name = name, Folder = folder });
        if (answer?.Result is not (CopyResult.ExistingFile or CopyResult.FileDoesntExist or CopyResult.DirectoryDoesNotExist))
        {
            return;
        }
        long sent = stream.Seek(answer.Value.Length, SeekOrigin.Begin);
        TransferFlags first = TransferFlags.First;
        do
        {
            byte[] chunk = new byte[Math.Min(ProtocolConstants.MaxTransferChunkSize, stream.Length - sent)];
            stream.ReadExactly(chunk);
            sent += chunk.Length;
            answer = await SendTransferItemAsync(new MediaItem
            {
                Flags = first | TransferFlags.Data | (sent == stream.Length ? TransferFlags.Last : TransferFlags.None),
                Name = name,
                Folder = folder,
                ChunkLength = chunk.Length,
                TransferredLength = sent,
                TotalLength = stream.Length,
                CompressedData = await ZLibCompression.CompressAsync(chunk, CompressionLevel.Optimal),
            });
            first = TransferFlags.None;
        }
        while (answer?.Result == CopyResult.Success && sent < stream.Length);
    }

    /// <summary>Sends an item of a download and waits for the client's acknowledgement; null when the client cancelled.</summary>
    private async Task<ShareEntry?> SendTransferItemAsync(MediaItem item)
    {
        item.Sequence = ++transferSequence;
        transferAcknowledge = new TaskCompletionSource<ShareEntry?>(TaskCreationOptions.RunContinuationsAsynchronously);
        if (transferCancelled)
        {
            return null;
        }
        await Reply(DeviceMessageKind.FileTransfer, item);
        return await transferAcknowledge.Task;
    }

    private Task OnTransferAcknowledged(ShareEntry acknowledgement)
    {
        transferAcknowledge?.TrySetResult(acknowledgement);
        return Task.CompletedTask;
    }

    private Task OnTransferCancelled()
    {
        transferCancelled = true;
        transferAcknowledge?.TrySetResult(null);
        return Task.CompletedTask;
    }
}
