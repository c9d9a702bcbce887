/// <summary>
/// The host a client runs in: its settings and the host services its device sessions use.
/// </summary>
internal interface IClientHost
{
	PlatformInfo GetSettings();

	IUpdateHandler GetUpdateHandler();

	IVpnFactory GetVpnFactory();

	IDocumentService GetDocumentService();

	ITransferService GetTransferService();

	IUIFeatures CreateUIFeatures(RemoteDeviceSession session);

	IMessageSink CreateMessageSink(RemoteDeviceSession session);

	IConnection CreateConnection(RemoteDeviceSession session);

	IWatcher GetWatcher();

	bool IsRemoteSupportOnly();

	bool IsInteractive();

	bool IsHeadless();

	bool AreHardwareFeaturesEnabled();

	bool IsVirtualSerialAvailable();
}
