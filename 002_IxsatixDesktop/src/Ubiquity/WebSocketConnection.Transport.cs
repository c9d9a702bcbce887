using System;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

internal sealed partial class WebSocketConnection
{
    public event MessageReceivedHandler DataReceived
    {
        add => dataReceived += value;
        remove => dataReceived -= value;
    }

    public event EventHandler Closed
    {
        add => closedHandler += value;
        remove => closedHandler -= value;
    }

    public bool IsConnected => socket?.State == WebSocketState.Open;

    /// <summary>
    /// Sends one binary message.
    /// </summary>
    public async Task SendAsync(byte[] data, int offset, int count)
    {
        WebSocket current = socket;
        if (current == null || isDisposed)
        {
            throw new ObjectDisposedException(nameof(WebSocketConnection));
        }
        Interlocked.Exchange(ref sendActive, 1);
        try
        {
            await current.SendAsync(new ArraySegment<byte>(data, offset, count), WebSocketMessageType.Binary, true, cancellation.Token);
        }
        finally
        {
            Interlocked.Exchange(ref sendActive, 0);
        }
    }

    /// <summary>
    /// Starts the receive loop once.
    /// </summary>
    public void StartReceive()
    {
        if (Interlocked.CompareExchange(ref receiveActive, 1, 0) == 0)
        {
            _ = Task.Run(ReceiveLoop);
        }
    }

    public void Close()
    {
        CancelAndClose();
    }

    private void SetLocalEndPoint(System.Net.IPEndPoint local)
    {
        localEndPoint = local;
    }

    private void SetRemoteEndPoint(System.Net.IPEndPoint remote)
    {
        remoteEndPoint = remote;
    }

    private void CancelAndClose()
    {
        cancellation.Cancel();
        CloseConnection();
    }

    private void Dispose(bool disposing)
    {
        if (isDisposed)
        {
            return;
        }
        if (disposing)
        {
            CancelAndClose();
        }
        isDisposed = true;
    }

    private MessageConnectionOptions GetOptions()
    {
        return options;
    }

    public override string ToString()
    {
        return $"{nameof(WebSocketConnection)} {localEndPoint} -> {remoteEndPoint}";
    }
}
