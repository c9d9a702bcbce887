/// <summary>
/// The host a client runs in: its settings and the host services its device sessions use.
/// </summary>
internal interface IMessageHandler
{
	PlatformInfo GetSettings();

	IUpdateHandler GetUpdateHandler();

	IRecordCodec GetVpnFactory();

	IDocumentService GetDocumentService();

	ITransferService GetTransferService();

	IUIFeatures CreateUIFeatures(RemoteDeviceSession session);

	IMessageSink CreateMessageSink(RemoteDeviceSession session);

	IConnection CreateConnection(RemoteDeviceSession session);

	IWatcher __n53b3d5b02896eb612f25022b();

	bool IsRemoteSupportOnly();

	bool IsInteractive();

	bool IsHeadless();

	bool AreHardwareFeaturesEnabled();

	bool IsVirtualSerialAvailable();
}
