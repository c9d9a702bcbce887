/// <summary>
/// The kind of a message exchanged with the device; received messages are routed by it.
/// </summary>
internal enum DeviceMessageKind
{
	FileTransfer,
	FileTransferAck,
	FileTransferRequest,
	FileTransferCancel,
	FileTimestamps,
	FolderContentRequest,
	FolderContent,
	CreateFolderRequest,
	DeleteRequest,
	RenameRequest,
	TemporaryFolder,
	AvailableDiskSpace,
	VpnRoutingRules,
	VpnFirewallRules,
	VpnTunnel,
	ProcessList,
	StartProcess,
	EndProcess,
	SessionComment,
	Restart,
	Disconnect,
	Reconnect,
}
