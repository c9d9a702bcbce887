using System.Collections.Generic;

/// <summary>
/// Holds a session, its description, display name and license records.
/// </summary>
internal sealed partial class SessionFileService : IDocumentService
{
	RemoteDeviceSession session;
	List<LicenseRecord> records = new List<LicenseRecord>();
	string description;
	string displayName;
}
