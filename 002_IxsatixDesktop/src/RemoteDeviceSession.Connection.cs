using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RemoteAccessSdk.Results;

internal sealed partial class RemoteDeviceSession : IStream
{
    private EventHandler connectedHandlers;
    private EventHandler closedHandlers;
    private ChatEventHandler sessionEventHandlers;
    private readonly ConcurrentDictionary<DeviceMessageKind, SemaphoreSlim> requestLocks = new ConcurrentDictionary<DeviceMessageKind, SemaphoreSlim>();

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private static ChecksumKind GetLicenseType(RemoteDevice device)
    {
        return device.LicensesList.Count > 0 ? device.LicensesList[0].Kind : default;
    }

    private void OnDeviceInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        OnPropertyChanged(e.PropertyName);
    }

    private void OnChatEvent(object sender, SessionEventArgs e)
    {
        sessionEventHandlers?.Invoke(this, e);
    }

    /// <summary>Calls <paramref name="handler"/> with the events of this session.</summary>
    public void Subscribe(ChatEventHandler handler)
    {
        sessionEventHandlers += handler;
    }

    /// <summary>Drops the selected relay server once it has expired.</summary>
    private void MonitorLoop()
    {
        while (isMonitorRunning)
        {
            lock (syncLock)
            {
                if (selectedRelayServerAddress != null && DateTime.UtcNow > selectedRelayServerExpiry)
                {
                    SelectedRelayServerAddress = null;
                }
            }
            Thread.Sleep(1000);
        }
    }

    private void StartConnecting()
    {
        stopwatch?.Restart();
        messageRouter.ReadAll(DeviceMessageKind.FileTransfer, data => OnTransferItem(Decode<MediaItem>(data)));
        messageRouter.ReadAll(DeviceMessageKind.FileTransferAck, data => OnTransferAcknowledged(Decode<ShareEntry>(data)));
        messageRouter.ReadAll(DeviceMessageKind.FileTransferCancel, data => OnTransferCancelled());
        messageRouter.ReadAll(DeviceMessageKind.FolderContent, OnFolderContent);
        messageRouter.ReadAll(DeviceMessageKind.Disconnect, data => DeviceConnectionStatus = ConnectionStatus.Disconnected);
    }

    private void OnConnected()
    {
        stopwatch.Stop();
        connectedAction?.Invoke();
        connectCompletion?.Invoke();
        connectedHandlers?.Invoke(this, EventArgs.Empty);
    }

    private void OnDisconnected()
    {
        disconnectedAction?.Invoke();
        disconnectCompletion?.Invoke();
        closedHandlers?.Invoke(this, EventArgs.Empty);
    }

    private void ReleaseResources()
    {
        isMonitorRunning = false;
        if (deviceInfo is INotifyPropertyChanged device)
        {
            device.PropertyChanged -= OnDeviceInfoPropertyChanged;
        }
        receiveWriter?.Close();
        receiveWriter = null;
        vpnInitiator?.Dispose();
        localSystemBehaviour?.Dispose();
    }

    public ValueTask DisposeAsync()
    {
        Dispose();
        return ValueTask.CompletedTask;
    }

    /// <summary>Sends <paramref name="state"/> to the device as a message of kind <paramref name="source"/>.</summary>
    public void Dispatch(DeviceMessageKind source, object state, DispatchMode mode)
    {
        if (IsDeviceDisconnected)
        {
            throw new NotConnectedError();
        }
        serverProtocol.Send(this, source, state == null ? Array.Empty<byte>() : FieldInfoCache.Serialize(state));
    }

    /// <summary>Reads a message the device sent.</summary>
    private static T Decode<T>(byte[] data)
    {
        return data == null || data.Length == 0 ? default : FieldInfoCache.Deserialize<T>(data);
    }

    /// <summary>Sends a request of kind <paramref name="source"/> to the device and gives its answer, a message of the same kind.
    /// The router holds one waiting answer a kind, so the requests of a kind go one at a time.</summary>
    internal async Task<T> RequestAsync<T>(DeviceMessageKind source, object request)
    {
        SemaphoreSlim requestLock = requestLocks.GetOrAdd(source, _ => new SemaphoreSlim(1, 1));
        await requestLock.WaitAsync();
        try
        {
            CompletionSource<byte[]> answer = new CompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            messageRouter.Read(source, data => answer.TrySetResult(data));
            Dispatch(source, request, DispatchMode.Default);
            return Decode<T>(await answer.GetTask().WaitAsync(TimeSpan.FromMilliseconds(AcknowledgeTimeoutMilliseconds)));
        }
        finally
        {
            requestLock.Release();
        }
    }

    /// <summary>True while messages can be sent to the device.</summary>
    public bool Dispatch()
    {
        return IsDeviceConnected;
    }

    public void Dispatch(Action action)
    {
        action();
    }

    public void OnConnectionLost(Action action)
    {
        disconnectedAction += action;
    }

    public void OnConnectionReady(Action action)
    {
        connectedAction += action;
    }

    public void OnShutdown(Action action)
    {
        disconnectCompletion += new CompletionCallback(action);
    }

    public void Attach(EventHandler handler)
    {
        connectedHandlers += handler;
    }

    public void Detach(EventHandler handler)
    {
        connectedHandlers -= handler;
    }

    public void AttachClosed(EventHandler handler)
    {
        closedHandlers += handler;
    }

    public void DetachClosed(EventHandler handler)
    {
        closedHandlers -= handler;
    }

    void IStream.Attach(RemoteDeviceSession session)
    {
        PartnerControl = session;
    }

    public bool IsRemoteProgramRunning()
    {
        return processManager.IsStartingProcess;
    }

    /// <summary>True when the device can run the file as a program.</summary>
    public bool IsExecutable(string fileName)
    {
        string extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
        if (DeviceInfo.IsLinux)
        {
            return extension == string.Empty || extension == ".sh";
        }
        return new[] { ".exe", ".com", ".bat", ".cmd" }.Contains(extension);
    }

    /// <summary>Sets the comment of this session; the server keeps it and answers with the comment it holds.</summary>
    public Task SetSessionCommentAsync(string comment)
    {
        return RequestAsync<TextHolder>(DeviceMessageKind.SessionComment, new TextHolder { Value = comment });
    }

    /// <summary>Restarts the device; its agent leaves the session (<see cref="DeviceMessageKind.Disconnect"/>) before it answers.</summary>
    public Task RestartDeviceAsync()
    {
        return RequestAsync<object>(DeviceMessageKind.Restart, null);
    }

    /// <summary>Closes the connection to the device.</summary>
    public async Task DisconnectAsync()
    {
        await RequestAsync<object>(DeviceMessageKind.Disconnect, null);
        DeviceConnectionStatus = ConnectionStatus.Disconnected;
    }

    /// <summary>Connects to the device again; gives the server's refusal, or null once connected.</summary>
    public async Task<JwtSessionClient.AuthState.DeviceConnectError> ReconnectAsync()
    {
        if (IsDeviceConnected)
        {
            return null;
        }
        DeviceConnectionStatus = ConnectionStatus.Waiting;
        ResourceRecord reply;
        try
        {
            reply = await RequestAsync<ResourceRecord>(DeviceMessageKind.Reconnect, new Blob2 { Value = DeviceID });
        }
        catch
        {
            DeviceConnectionStatus = ConnectionStatus.Disconnected;
            throw;
        }
        JwtSessionClient.AuthState.DeviceConnectError refusal = ClientModel.GetConnectError(reply);
        if (refusal != null)
        {
            DeviceConnectionStatus = ConnectionStatus.Disconnected;
            return refusal;
        }
        ConnectionID = reply.ConnectionID;
        DeviceConnectionStatus = ConnectionStatus.Connected;
        return null;
    }
}
