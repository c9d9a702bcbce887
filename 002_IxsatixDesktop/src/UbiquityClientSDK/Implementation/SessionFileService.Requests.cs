using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;

/// <summary>
/// The file service of a session: requests go to the device through the session, whose answers come back through the Handle calls.
/// </summary>
internal sealed partial class SessionFileService
{
	private static readonly TimeSpan ResponseTimeout = TimeSpan.FromMilliseconds(30000);

	private readonly CompletionSource<bool> folderContentCompletion = new CompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
	private readonly SemaphoreSlim folderRequestLock = new SemaphoreSlim(1, 1);
	private CopyResult transferError;

	void IDocumentService2.Handle(RemoteDeviceSession session)
	{
		this.session = session;
	}

	void IDocumentService2.Handle(RemoteDeviceSession.TransferReportKind kind, CopyResult result, string source, string target)
	{
		if (kind == RemoteDeviceSession.TransferReportKind.Failed && transferError == CopyResult.None)
		{
			transferError = result switch // the public results know only the plain forms
			{
				CopyResult.CannotCreateDirectoryForUnauthorizedAccess => CopyResult.CannotCreateDirectory,
				CopyResult.CannotOverwriteForUnauthorizedAccess => CopyResult.CannotOverwrite,
				CopyResult.CannotWriteForUnauthorizedAccess => CopyResult.CannotWrite,
				_ => result,
			};
		}
	}

	void IDocumentService2.Handle(IReadOnlyCollection<FolderItem> items)
	{
		records = items?.ToList();
		folderContentCompletion.TrySetResult(true);
	}

	Task IDocumentService2.CreateFolderAsync(string path)
	{
		return RequestFolderAsync(DeviceMessageKind.CreateFolderRequest, new NameItem { Value = path });
	}

	async Task<FileServiceResults.DeleteResultCode> IDocumentService2.DeleteAsync(string path)
	{
		return await RequestFolderAsync(DeviceMessageKind.DeleteRequest, new NameItem { Value = path }) != null ? FileServiceResults.DeleteResultCode.Success : FileServiceResults.DeleteResultCode.RemoteFileNotFound;
	}

	async Task<bool> IDocumentService2.ExistsAsync(string path)
	{
		return await RequestFolderAsync(DeviceMessageKind.FolderContentRequest, new NameItem { Value = path }) != null;
	}

	async Task<string> IDocumentService2.GetTemporaryFolderAsync()
	{
		return (await session.RequestAsync<NameItem>(DeviceMessageKind.TemporaryFolder, null)).Value;
	}

	async Task<int> IDocumentService2.GetAvailableSpaceOnOSDiskAsync()
	{
		return (await session.RequestAsync<Counter2>(DeviceMessageKind.AvailableDiskSpace, null)).Value;
	}

	async Task<FileServiceResults.RenameResultCode> IDocumentService2.RenameAsync(string source, string target)
	{
		return await RequestFolderAsync(DeviceMessageKind.RenameRequest, new NamePair { Source = source, Target = target }) != null ? FileServiceResults.RenameResultCode.Success : FileServiceResults.RenameResultCode.RemoteFileNotFound;
	}

	/// <summary>Sends a request that the device answers with a folder's content; null when it found no such path.
	/// The answers of these requests are all of one kind, so they go one at a time.</summary>
	private async Task<List<FolderItem>> RequestFolderAsync(DeviceMessageKind kind, object request)
	{
		await folderRequestLock.WaitAsync();
		try
		{
			folderContentCompletion.Start();
			session.Dispatch(kind, request, DispatchMode.Default);
			await folderContentCompletion.GetTask().WaitAsync(ResponseTimeout);
			return records;
		}
		finally
		{
			folderRequestLock.Release();
		}
	}

	async Task<IReadOnlyCollection<FolderContentItem>> IDocumentService2.GetFolderContentAsync(string path)
	{
		List<FolderItem> content = await RequestFolderAsync(DeviceMessageKind.FolderContentRequest, new NameItem { Value = path });
		return (content ?? new List<FolderItem>()).Select(record => new FolderContentItem
		{
			Name = record.GetName(),
			IsFolder = record.IsDirectory(),
			Size = record.GetSize(),
			CreationTimeUTC = ToTimestamp(record.GetCreationTime()),
			LastWriteTimeUTC = ToTimestamp(record.GetLastWriteTime()),
		}).ToArray();
	}

	async Task<FileServiceResults.OperationResult> IDocumentService2.DownloadFileAsync(string source, string target, OverwriteDecision item)
	{
		transferError = CopyResult.None;
		return ToOperationResult(await session.DownloadAsync(source, target, item));
	}

	async Task<FileServiceResults.OperationResult> IDocumentService2.UploadFileAsync(string source, string target, OverwriteDecision item)
	{
		transferError = CopyResult.None;
		return ToOperationResult(await session.UploadAsync(source, target, item));
	}

	private FileServiceResults.OperationResult ToOperationResult(bool completed)
	{
		if (!completed)
		{
			return new FileServiceResults.OperationResult.CancelledResult();
		}
		if (transferError != CopyResult.None)
		{
			return new FileServiceResults.OperationResult.ErrorResult(transferError);
		}
		return new FileServiceResults.OperationResult.SuccessResult();
	}

	private static Timestamp ToTimestamp(DateTime? time)
	{
		return time.HasValue ? Timestamp.FromDateTime(DateTime.SpecifyKind(time.Value.ToUniversalTime(), DateTimeKind.Utc)) : null;
	}
}
