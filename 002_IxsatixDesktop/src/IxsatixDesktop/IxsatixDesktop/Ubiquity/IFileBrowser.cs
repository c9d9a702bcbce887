using System.Collections.Generic;
using System.Collections.ObjectModel;

internal interface IFileBrowser
{
	IFileBrowser PartnerControl { get; set; }

	ObservableCollection<FolderItem> FolderItems { get; set; }

	string FullPath { get; set; }

	void Navigate(string path);

	void Refresh();

	void Navigate();

	ObservableCollection<string> RecentPaths { get; }

	List<FolderItem> SelectedFiles { get; set; }

	FolderItem SelectedFile { get; set; }

	bool IsRemote { get; }

	bool CanTransferFiles { get; }

	bool IsRenameEnabled { get; }

	bool CanWrite { get; }

	bool CanSend { get; }

	bool CanReceive { get; }

	bool IsExecuteRemoteProgramButtonVisible { get; }

	bool IsExecuteRemoteProgramButtonEnabled { get; }

	bool CanExecuteSelectedFile { get; }

	string LogicalPath { get; }
}
