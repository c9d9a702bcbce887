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

	void IDocumentService2.Handle(IReadOnlyCollection<LicenseRecord> licenses)
	{
		records = licenses?.ToList();
		folderContentCompletion.TrySetResult(true);
	}

	Task IDocumentService2.CreateFolderAsync(string path)
	{
		return RequestFolderAsync(ChunkSource.CreateFolderRequest, new NameItem { Value = path });
	}

	async Task<FileSyncService.DeleteResultCode> IDocumentService2.DeleteAsync(string path)
	{
		return await RequestFolderAsync(ChunkSource.DeleteRequest, new NameItem { Value = path }) != null ? FileSyncService.DeleteResultCode.Success : FileSyncService.DeleteResultCode.RemoteFileNotFound;
	}

	async Task<bool> IDocumentService2.ExistsAsync(string path)
	{
		return await RequestFolderAsync(ChunkSource.FolderContentRequest, new NameItem { Value = path }) != null;
	}

	async Task<string> IDocumentService2.GetTemporaryFolderAsync()
	{
		return (await session.RequestAsync<NameItem>(ChunkSource.TemporaryFolder, null)).Value;
	}

	async Task<int> IDocumentService2.GetAvailableSpaceOnOSDiskAsync()
	{
		return (await session.RequestAsync<Counter2>(ChunkSource.AvailableDiskSpace, null)).Value;
	}

	async Task<FileSyncService.RenameResultCode> IDocumentService2.RenameAsync(string source, string target)
	{
		return await RequestFolderAsync(ChunkSource.RenameRequest, new NamePair { Text0 = source, Text1 = target }) != null ? FileSyncService.RenameResultCode.Success : FileSyncService.RenameResultCode.RemoteFileNotFound;
	}

	/// <summary>Sends a request that the device answers with a folder's content; null when it found no such path.
	/// The answers of these requests are all of one kind, so they go one at a time.</summary>
	private async Task<List<LicenseRecord>> RequestFolderAsync(ChunkSource kind, object request)
	{
		await folderRequestLock.WaitAsync();
		try
		{
			folderContentCompletion.Start();
			session.Dispatch(kind, request, ConnectionState4.Default);
			await folderContentCompletion.GetTask().WaitAsync(ResponseTimeout);
			return records;
		}
		finally
		{
			folderRequestLock.Release();
		}
	}

	async Task<IReadOnlyCollection<ProfileKey>> IDocumentService2.GetFolderContentAsync(string path)
	{
		List<LicenseRecord> content = await RequestFolderAsync(ChunkSource.FolderContentRequest, new NameItem { Value = path });
		return (content ?? new List<LicenseRecord>()).Select(record => new ProfileKey
		{
			Name = record.GetName(),
			IsFolder = record.IsDirectory(),
			Size = record.GetSize(),
			CreationTimeUTC = ToTimestamp(record.GetCreationTime()),
			LastWriteTimeUTC = ToTimestamp(record.GetLastWriteTime()),
		}).ToArray();
	}

	async Task<FileSyncService.OperationResult> IDocumentService2.DownloadFileAsync(string source, string target, OverwriteDecision item)
	{
		transferError = CopyResult.None;
		return ToOperationResult(await session.DownloadAsync(source, target, item));
	}

	async Task<FileSyncService.OperationResult> IDocumentService2.UploadFileAsync(string source, string target, OverwriteDecision item)
	{
		transferError = CopyResult.None;
		return ToOperationResult(await session.UploadAsync(source, target, item));
	}

	private FileSyncService.OperationResult ToOperationResult(bool completed)
	{
		if (!completed)
		{
			return new FileSyncService.OperationResult.PendingResult();
		}
		if (transferError != CopyResult.None)
		{
			return new FileSyncService.OperationResult.ErrorResult(transferError);
		}
		return new FileSyncService.OperationResult.SuccessResult();
	}

	private static Timestamp ToTimestamp(DateTime? time)
	{
		return time.HasValue ? Timestamp.FromDateTime(DateTime.SpecifyKind(time.Value.ToUniversalTime(), DateTimeKind.Utc)) : null;
	}
}
