using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;

/// <summary>
/// The file service of a session: requests go to the device through the session, whose answers come back through the Handle calls.
/// </summary>
internal sealed partial class ServerProfile
{
	private static readonly TimeSpan ResponseTimeout = TimeSpan.FromMilliseconds(30000);

	private readonly CompletionSource<bool> folderContentCompletion = new CompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
	private CopyResult transferError;

	void IDocumentService2.Handle(RemoteDeviceSession session)
	{
		this.session = session;
	}

	void IDocumentService2.Handle(RemoteDeviceSession.TransferReportKind kind, CopyResult result, string source, string target)
	{
		if (kind == RemoteDeviceSession.TransferReportKind.Failed && transferError == CopyResult.None)
		{
			transferError = result;
		}
	}

	void IDocumentService2.Handle(IReadOnlyCollection<LicenseRecord> licenses)
	{
		records = licenses.ToList();
		folderContentCompletion.TrySetResult(true);
	}

	Task IDocumentService2.CreateFolderAsync(string path)
	{
		throw new NotImplementedException();
	}

	Task<FileSyncService.DeleteResultCode> IDocumentService2.DeleteAsync(string path)
	{
		throw new NotImplementedException();
	}

	Task<bool> IDocumentService2.ExistsAsync(string path)
	{
		throw new NotImplementedException();
	}

	Task<string> IDocumentService2.GetTemporaryFolderAsync()
	{
		throw new NotImplementedException();
	}

	Task<int> IDocumentService2.GetAvailableSpaceOnOSDiskAsync()
	{
		throw new NotImplementedException();
	}

	Task<FileSyncService.RenameResultCode> IDocumentService2.RenameAsync(string source, string target)
	{
		throw new NotImplementedException();
	}

	async Task<IReadOnlyCollection<ProfileKey>> IDocumentService2.GetFolderContentAsync(string path)
	{
		folderContentCompletion.Start();
		session.Navigate(path);
		await folderContentCompletion.GetTask().WaitAsync(ResponseTimeout);
		return records.Select(record => new ProfileKey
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
			return new FileSyncService.OperationResult.SuccessResult();
		}
		if (transferError != CopyResult.None)
		{
			return new FileSyncService.OperationResult.ErrorResult(transferError);
		}
		return new FileSyncService.OperationResult.PendingResult();
	}

	private static Timestamp ToTimestamp(DateTime? time)
	{
		return time.HasValue ? Timestamp.FromDateTime(DateTime.SpecifyKind(time.Value.ToUniversalTime(), DateTimeKind.Utc)) : null;
	}
}
