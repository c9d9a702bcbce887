using System.Windows.Input;

/// <summary>
/// The host features of a host without a user interface: there is nothing to show, so each does nothing.
/// </summary>
internal sealed partial class NoopHandler : IUIFeatures, ITransferService, IMessageSink, IConnection
{
    public void Initialize()
    {
    }

    public void Enqueue(RemoteDeviceSession session)
    {
    }

    public void SendMessage(RemoteDeviceSession session)
    {
    }

    public void SendMessageWithContext(RemoteDeviceSession session, ClientModel model)
    {
    }

    public void CloseVirtualSerial()
    {
    }

    public ICommand GetToggleARAppSceneModeCommand()
    {
        return null;
    }

    public void SetTransferActive(bool value)
    {
    }

    public string GetCurrentDirectory()
    {
        return null;
    }

    public void RefreshDirectory(string directory)
    {
    }

    public void Dispose()
    {
    }
}
