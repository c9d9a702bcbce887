using System.Threading;

internal sealed partial class TunnelClient
{
    private readonly AutoResetEvent workerSignal = new AutoResetEvent(false);

    /// <summary>
    /// Receives the result events of the client model and wakes the worker.
    /// </summary>
    public void Dispatch(object sender, ResultEventArgs e)
    {
        Interlocked.Increment(ref receivedCount);
        workerSignal.Set();
    }

    private void OnSessionEvent(object sender, SessionEventArgs e)
    {
        workerSignal.Set();
    }

    /// <summary>
    /// The worker: takes the next queued operation each time it is woken, until the client stops.
    /// </summary>
    private void RunWorker()
    {
        isRunning = true;
        while (!isStopping)
        {
            workerSignal.WaitOne(responseTimeout);
            if (isStopping || isPaused)
            {
                continue;
            }
            currentOperation = Interlocked.Exchange(ref nextOperation, null);
        }
        isRunning = false;
    }

    private void Shutdown(bool disposing)
    {
        if (isDisposed)
        {
            return;
        }
        isStopping = true;
        workerSignal.Set();
        if (disposing)
        {
            reachabilityMonitor?.Dispose();
            protocolSession?.Dispose();
            System.GC.SuppressFinalize(this);
        }
        isDisposed = true;
    }

    internal sealed partial class SortByPriority
    {
        public int Compare(ConnectionQualityMonitor x, ConnectionQualityMonitor y)
        {
            // A quality monitor carries no priority of its own: all rank the same.
            return 0;
        }
    }

    internal sealed partial class ByTimestampComparer
    {
        public int Compare(HostEntry x, HostEntry y)
        {
            return x.Number1.CompareTo(y.Number1);
        }
    }
}
