/*
 * Wraps a WebSocket as a message connection. ReceiveLoop gathers frames into whole messages and
 * raises dataReceived once per message. A close frame or a receive error hands off to
 * CancelAndClose. CloseConnection runs the close handshake with a five-second limit. It then
 * always disposes the socket, clears it and raises the closed event. The cancellation source ends
 * the receive loop quietly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

internal sealed partial class WebSocketConnection : IMessageConnection, IDisposable
{
    private int sendActive;
    private int receiveActive;
    private WebSocket? socket;
    private EventHandler? closedHandler;

    private EventHandler? connectedHandler;

    private MessageReceivedHandler? dataReceived;

    private EventHandler errorHandler;

    private string url;
    private System.Net.IPEndPoint localEndPoint;
    private System.Net.IPEndPoint remoteEndPoint;
    private bool isDisposed;
    private readonly CancellationTokenSource cancellation = new();
    private MessageConnectionOptions options = MessageConnectionOptions.ContinuousReceive;

    /// <summary>
    /// Stores the socket and endpoints only; receiving does not start here.
    /// </summary>
    internal WebSocketConnection(WebSocket webSocket, System.Net.IPEndPoint local, System.Net.IPEndPoint remote)
    {
        socket = webSocket;
        SetLocalEndPoint(local);
        SetRemoteEndPoint(remote);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// async void: failures are logged only when VerboseLogs is set, and the finally block still
    /// disposes the socket and raises the closed event.
    /// </summary>
    private async void CloseConnection()
    {
        try
        {
            // Only these states allow a close handshake; any other state, or no socket, skips
            // straight to disposal.
            if (socket?.State == WebSocketState.Open
                || socket?.State == WebSocketState.CloseSent
                || socket?.State == WebSocketState.CloseReceived)
            {
                // The five-second token bounds the handshake; a timeout throws into the catch, and
                // disposal still follows.
                await socket.CloseAsync(
                    WebSocketCloseStatus.NormalClosure,
                    TextLookup.Get(-380269012),
                    new CancellationTokenSource(TimeSpan.FromSeconds(5)).Token);
            }
        }
        catch (Exception ex)
        {
            if ((GetOptions() & MessageConnectionOptions.VerboseLogs) == MessageConnectionOptions.VerboseLogs)
            {
                Log.Logger.Error(ex, ToString());
            }
        }
        finally
        {
            socket?.Dispose();
            // Cleared so later null-conditional calls on the socket do nothing.
            socket = null;
            closedHandler?.Invoke(this, EventArgs.Empty);
        }
    }

    private async Task ReceiveLoop()
    {
        try
        {
            // The 4096-byte buffer is reused for every read, while the list grows across
            // fragments; a 10,000-byte message needs at least three reads before one event.
            byte[] buffer = new byte[4096];
            List<byte> message = new List<byte>();
            while (true)
            {
                WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cancellation.Token);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    // A close frame from the peer ends the loop without raising dataReceived for
                    // any partial data.
                    CancelAndClose();
                    return;
                }

                if (result.Count > 0)
                {
                    message.AddRange(new ReadOnlySpan<byte>(buffer, 0, result.Count));
                }

                if (result.EndOfMessage)
                {
                    // ToArray copies the bytes and Count is read before Clear, so handlers keep a
                    // complete, independent array.
                    dataReceived?.Invoke(this, new MessageReceivedEventArgs { Data = message.ToArray(), Offset = 0, Count = message.Count });
                    message.Clear();
                }
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            // Only the message text is logged, then the connection is torn down.
            Log.Logger.Error(ex.Message);
            CancelAndClose();
        }
        finally
        {
            // Every exit path resets receiveActive to 0 atomically, including cancellation, which
            // ends the loop without logging.
            Interlocked.Exchange(ref receiveActive, 0);
        }
    }
}
