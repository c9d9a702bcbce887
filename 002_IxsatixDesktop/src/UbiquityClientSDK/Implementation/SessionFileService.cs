using System.Collections.Generic;

/// <summary>
/// Holds a session, its description, display name and license records.
/// </summary>
internal sealed partial class SessionFileService : IDocumentService
{
	RemoteDeviceSession session;
	List<FolderItem> records = new List<FolderItem>();
	string description;
	string displayName;
}
