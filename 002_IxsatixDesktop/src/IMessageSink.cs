using System.Windows.Input;

/// <summary>
/// The remote features (messages, virtual serial, AR scene) the host offers a session.
/// </summary>
internal interface IMessageSink
{
	void Initialize();

	void Enqueue(RemoteDeviceSession session);

	void SendMessage(RemoteDeviceSession session);

	void SendMessageWithContext(RemoteDeviceSession session, ClientModel model);

	void CloseVirtualSerial();

	ICommand GetToggleARAppSceneModeCommand();
}
