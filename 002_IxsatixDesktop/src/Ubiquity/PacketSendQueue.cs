/*
 * Sending layer over a message connection with locks, a pending packet queue and a dedicated
 * worker. The constructor starts the send task at its end, after the base constructor has run. By
 * then the field initializers for the queue and locks have already run.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Threading;
using System.Threading.Tasks;

internal partial class PacketSendQueue : SocketWrapperBase
{
    public PacketSendQueue(IMessageConnection connection)
        : base(connection)
    {
        StartSendTask();
    }

    private bool isRunning;
    private int pendingIndex = -1;
    private BlockingCollection<byte[]> sendBuffer;
    private CancellationTokenSource cancellation;
    private Task sendTask;
    private SemaphoreSlim sendSemaphore;

    private Queue<object> pendingPackets = new();
    private readonly Lock queueLock = new();
    private readonly Lock sendLock = new();

    private SendWorker worker;

    private MessageReceivedHandler listener;

    private sealed class SendWorker
    {
        public bool isWorkerRunning;
        public Thread workerThread;
        /// <summary>
        /// Starts unsignaled, and each Set wakes a single waiter once before resetting.
        /// </summary>
        public AutoResetEvent wakeSignal = new AutoResetEvent(false);
    }
}
