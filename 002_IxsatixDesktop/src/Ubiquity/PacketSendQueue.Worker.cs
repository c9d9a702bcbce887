using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

internal partial class PacketSendQueue
{
    /// <summary>
    /// Queues a message; the send task sends the queued messages one after the other, in order.
    /// </summary>
    public void Enqueue(byte[] packet)
    {
        lock (queueLock)
        {
            if (isRunning)
            {
                sendBuffer.Add(packet);
            }
        }
    }

    public void Stop()
    {
        lock (queueLock)
        {
            if (!isRunning)
            {
                return;
            }
            isRunning = false;
            sendBuffer.CompleteAdding();
        }
        cancellation.Cancel();
    }

    /// <summary>
    /// Starts the send task.
    /// </summary>
    private void StartSendTask()
    {
        sendBuffer = new BlockingCollection<byte[]>();
        cancellation = new CancellationTokenSource();
        isRunning = true;
        sendTask = Task.Run(SendLoopAsync);
    }

    private async Task SendLoopAsync()
    {
        try
        {
            foreach (byte[] packet in sendBuffer.GetConsumingEnumerable(cancellation.Token))
            {
                await connection.SendAsync(packet, 0, packet.Length);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            Log.Logger.Error(ex, nameof(PacketSendQueue));
            Stop();
            connection.Close();
        }
    }
}
