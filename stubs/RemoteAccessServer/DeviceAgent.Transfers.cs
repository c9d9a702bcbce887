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
        if (item.Format == FormatKind.End)
        {
            transferWriter?.Dispose();
            transferWriter = null;
            return;
        }
        string path = OnDisk(Path.Join(item.Artist, item.Title), rootAllowed: false);
        bool overwrite = (item.Format & FormatKind.Overwrite) != 0;
        CopyResult result = CopyResult.Success;
        long length = 0;
        try
        {
            if (path == null)
            {
                result = item.IsHidden ? CopyResult.CannotCreateDirectory : CopyResult.CannotWrite;
            }
            else if (item.IsHidden)
            {
                result = Directory.Exists(path) ? CopyResult.DirectoryAlreadyExists : CopyResult.Success;
                Directory.CreateDirectory(path);
            }
            else if ((item.Format & FormatKind.Query) != 0)
            {
                result = !Directory.Exists(OnDisk(item.Artist)) ? CopyResult.DirectoryDoesNotExist
                    : File.Exists(path) ? CopyResult.ExistingFile : CopyResult.FileDoesntExist;
                length = result == CopyResult.ExistingFile ? new FileInfo(path).Length : 0;
            }
            else
            {
                if ((item.Format & FormatKind.First) != 0)
                {
                    transferWriter?.Dispose();
                    transferWriter = null;
                    transferWriter = new BinaryWriter(File.Open(path, (item.Format & FormatKind.Resume) != 0 ? FileMode.Append : FileMode.Create));
                }
                transferWriter?.Write(await ZLibCompression.DecompressAsync(item.Thumbnail, 0));
                if ((item.Format & FormatKind.Last) != 0)
                {
                    transferWriter?.Dispose();
                    transferWriter = null;
                }
            }
        }
        catch (UnauthorizedAccessException)
        {
            result = item.IsHidden ? CopyResult.CannotCreateDirectoryForUnauthorizedAccess : overwrite ? CopyResult.CannotOverwriteForUnauthorizedAccess : CopyResult.CannotWriteForUnauthorizedAccess;
        }
        catch (IOException)
        {
            result = item.IsHidden ? CopyResult.CannotCreateDirectory : overwrite ? CopyResult.CannotOverwrite : CopyResult.CannotWrite;
        }
        if (item.Track != 0)
        {
            await Reply(ChunkSource.FileTransferAck, new ShareEntry { Name = item.Title, Folder = item.Artist, Sequence = item.Track, Result = result, Length = length });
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
                await SendTransferAsync(OnDisk(Path.Join(request.Header, request.Signature)) ?? throw new FileNotFoundException("outside the device folder"), request.Signature, request.Payload);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{device.Name}: cannot send {request.Signature}: {ex.Message}");
                await Reply(ChunkSource.FileTransferAck, new ShareEntry { Name = request.Signature, Folder = request.Header, Result = CopyResult.CannotReadFile });
            }
            await Reply(ChunkSource.FileTransfer, new MediaItem { Format = FormatKind.End });
        });
        return Task.CompletedTask;
    }

    private async Task SendTransferAsync(string source, string name, string folder)
    {
        ShareEntry? answer;
        if (Directory.Exists(source))
        {
            answer = await SendTransferItemAsync(new MediaItem { Format = FormatKind.First, IsHidden = true, Title = name, Artist = folder });
            foreach (string entry in answer?.Result == CopyResult.Success ? Directory.GetFileSystemEntries(source) : [])
            {
                await SendTransferAsync(entry, Path.GetFileName(entry), Path.Join(folder, name));
            }
            return;
        }
        using FileStream stream = File.OpenRead(source);
        answer = await SendTransferItemAsync(new MediaItem { Format = FormatKind.Query, Title = name, Artist = folder });
        if (answer?.Result is not (CopyResult.ExistingFile or CopyResult.FileDoesntExist or CopyResult.DirectoryDoesNotExist))
        {
            return;
        }
        long sent = stream.Seek(answer.Value.Length, SeekOrigin.Begin);
        FormatKind first = FormatKind.First;
        do
        {
            byte[] chunk = new byte[Math.Min(ProtocolConstants.HardLimit, stream.Length - sent)];
            stream.ReadExactly(chunk);
            sent += chunk.Length;
            answer = await SendTransferItemAsync(new MediaItem
            {
                Format = first | FormatKind.Data | (sent == stream.Length ? FormatKind.Last : FormatKind.None),
                Title = name,
                Artist = folder,
                Priority = chunk.Length,
                CreatedAt = sent,
                ModifiedAt = stream.Length,
                Thumbnail = await ZLibCompression.CompressAsync(chunk, CompressionLevel.Optimal),
            });
            first = FormatKind.None;
        }
        while (answer?.Result == CopyResult.Success && sent < stream.Length);
    }

    /// <summary>Sends an item of a download and waits for the client's acknowledgement; null when the client cancelled.</summary>
    private async Task<ShareEntry?> SendTransferItemAsync(MediaItem item)
    {
        item.Track = ++transferSequence;
        transferAcknowledge = new TaskCompletionSource<ShareEntry?>(TaskCreationOptions.RunContinuationsAsynchronously);
        if (transferCancelled)
        {
            return null;
        }
        await Reply(ChunkSource.FileTransfer, item);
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
