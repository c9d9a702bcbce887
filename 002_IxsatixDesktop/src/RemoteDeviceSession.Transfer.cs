using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

internal sealed partial class RemoteDeviceSession
{
    private const int AcknowledgeTimeoutMilliseconds = 30000;

    private Task receiveChain = Task.CompletedTask;
    private int pendingAcknowledges;
    private bool acknowledgeTimedOut;
    private OverwriteDecision transferBehavior = OverwriteDecision.Cancel;
    private CancellationTokenSource downloadTimeout;

    internal enum TransferReportKind
    {
        Started,
        DirectoryCreated,
        Completed,
        Failed,
    }

    /// <summary>Copies a local file or folder into the remote folder; false when the transfer was cancelled.</summary>
    internal async Task<bool> UploadAsync(string localPath, string remoteFolder, OverwriteDecision behavior)
    {
        string fullPath = Path.GetFullPath(localPath);
        transferBehavior = behavior;
        acknowledgeTimedOut = false;
        pendingAcknowledges = 0;
        transferTargetPath = remoteFolder;
        transferQueue = new List<ProtocolMessage>
        {
            new ProtocolMessage
            {
                IsDirectory = Directory.Exists(fullPath),
                SourceFolder = Path.GetDirectoryName(fullPath),
                Name = Path.GetFileName(fullPath),
                TargetFolder = remoteFolder
            }
        };
        IsTransferingFiles = true;
        await SendTransferQueueAsync();
        SendTransferItem(new MediaItem { Flags = TransferFlags.End });
        if (acknowledgeTimedOut)
        {
            throw new TimeoutException();
        }
        return overwriteDecision != OverwriteDecision.Cancel;
    }

    /// <summary>Copies a remote file or folder into the local folder; false when the transfer was cancelled.</summary>
    internal async Task<bool> DownloadAsync(string remotePath, string localFolder, OverwriteDecision behavior)
    {
        int split = remotePath.TrimEnd('/', '\\').LastIndexOfAny(new[] { '/', '\\' });
        transferBehavior = behavior;
        overwriteDecision = OverwriteDecision.Ask;
        transferTargetPath = localFolder;
        CancellationTokenSource timeout = downloadTimeout = new CancellationTokenSource(AcknowledgeTimeoutMilliseconds);
        downloadCompletion.Start();
        IsTransferingFiles = true;
        Dispatch(DeviceMessageKind.FileTransferRequest, new ProtocolMessage
        {
            IsDirectory = false,
            SourceFolder = split > 0 ? remotePath.Substring(0, split) : remotePath.Substring(0, split + 1),
            Name = remotePath.TrimEnd('/', '\\').Substring(split + 1),
            TargetFolder = localFolder
        }, DispatchMode.Default);
        try
        {
            return await downloadCompletion.GetTask().WaitAsync(timeout.Token);
        }
        catch (OperationCanceledException)
        {
            throw new TimeoutException();
        }
    }

    /// <summary>Handles the received transfer items one after the other, in the order they came.</summary>
    private void OnTransferItem(MediaItem item)
    {
        downloadTimeout?.CancelAfter(AcknowledgeTimeoutMilliseconds); // the device is still answering
        lock (syncLock)
        {
            receiveChain = receiveChain.ContinueWith(_ => ReceiveTransferItemAsync(item), TaskScheduler.Default).Unwrap();
        }
    }

    private void SendTransferItem(MediaItem item)
    {
        if (item.Sequence != 0)
        {
            Interlocked.Increment(ref pendingAcknowledges);
        }
        Dispatch(DeviceMessageKind.FileTransfer, item, DispatchMode.Default);
    }

    /// <summary>Waits until no more than <paramref name="window"/> sent items are unacknowledged; false when the transfer stops.</summary>
    private bool WaitForAcknowledge(int window)
    {
        while (Volatile.Read(ref pendingAcknowledges) > window && overwriteDecision != OverwriteDecision.Cancel)
        {
            if (!transferSignal.WaitOne(AcknowledgeTimeoutMilliseconds))
            {
                acknowledgeTimedOut = true;
                return false;
            }
        }
        return overwriteDecision != OverwriteDecision.Cancel;
    }

    private void OnTransferAcknowledged(ShareEntry acknowledgement)
    {
        if (acknowledgement.Result == CopyResult.CannotReadFile) // the device could not read what was asked of it
        {
            ReportTransfer(TransferReportKind.Failed, CopyResult.CannotReadFile, acknowledgement.Name, acknowledgement.Folder);
            return;
        }
        lastCopyResult = acknowledgement.Result;
        resumeOffset = acknowledgement.Length;
        Interlocked.Decrement(ref pendingAcknowledges);
        transferSignal.Set();
    }

    private void OnTransferCancelled()
    {
        overwriteDecision = OverwriteDecision.Cancel;
        transferSignal.Set();
    }

    /// <summary>Stops the transfer and tells the device.</summary>
    private void CancelTransfer()
    {
        overwriteDecision = OverwriteDecision.Cancel;
        Dispatch(DeviceMessageKind.FileTransferCancel, null, DispatchMode.Default);
    }

    /// <summary>Takes the decision the transfer was started with for a target that exists.</summary>
    private void AskOverwrite(string path, bool isDirectory, long clientVersion)
    {
        overwriteDecision = transferBehavior;
    }

    private void ReportTransfer(TransferReportKind kind, CopyResult result, string name, string folder)
    {
        documentService?.Handle(kind, result, name, folder);
        if (kind == TransferReportKind.Completed)
        {
            downloadCompletion.TrySetResult(overwriteDecision != OverwriteDecision.Cancel);
        }
    }

    public void Navigate(string path)
    {
        Dispatch(DeviceMessageKind.FolderContentRequest, new NameItem { Value = path }, DispatchMode.Default);
    }

    public void Navigate()
    {
        Navigate(FullPath);
    }

    public void Refresh()
    {
        Navigate(FullPath);
    }

    private void RefreshFolder(string path)
    {
        Navigate(path);
    }

    /// <summary>The device's answer to <see cref="DeviceMessageKind.FolderContentRequest"/> and to the requests that change a folder.</summary>
    private void OnFolderContent(byte[] data)
    {
        // A device that found no such path answers with no entry list at all.
        documentService?.Handle(Decode<ItemList>(data).Items?.Cast<FileMetadata2>()
            .Select(entry => new FolderItem(entry.Name, entry.IsDirectory, entry.Size, entry.CreationTime.UtcDateTime, entry.LastWriteTime.UtcDateTime))
            .ToList());
    }
}
