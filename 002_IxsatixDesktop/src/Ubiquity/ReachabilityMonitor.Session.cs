using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

internal sealed partial class ReachabilityMonitor
{
    private void Dispose(bool disposing)
    {
        stopRequested = true;
        statusChanged = null;
    }

    /// <summary>
    /// One host the monitor checks: whether a TCP connection to it on the monitor's port succeeds, and how fast.
    /// </summary>
    internal sealed class Session
    {
        private readonly string host;
        private readonly ReachabilityMonitor monitor;
        private Task<bool> probe;
        private int startTime;
        private int roundTrip = -1;

        public Session(string host, ReachabilityMonitor monitor)
        {
            this.host = host;
            this.monitor = monitor;
        }

        /// <summary>Starts the check.</summary>
        public void StartProbe()
        {
            startTime = ConnectionClock.TickCount();
            probe = ProbeAsync();
        }

        /// <summary>True once the check has ended or has run out of time.</summary>
        public bool IsFinished(int now)
        {
            Task<bool> current = probe;
            if (current == null)
            {
                return false;
            }
            return current.IsCompleted || now - startTime >= monitor.pollInterval * 1000;
        }

        /// <summary>Takes the result of the check.</summary>
        public void TakeResult()
        {
            Task<bool> current = probe;
            roundTrip = current != null && current.IsCompletedSuccessfully && current.Result ? ConnectionClock.TickCount() - startTime : -1;
        }

        /// <summary>The host, its port and the time the connection took (-1: unreachable).</summary>
        public ConnectionDetails GetDetails()
        {
            return new ConnectionDetails { Address = host, Port = monitor.port, RoundTrip = roundTrip };
        }

        private async Task<bool> ProbeAsync()
        {
            using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(monitor.pollInterval));
            using TcpClient client = new TcpClient();
            try
            {
                await client.ConnectAsync(host, monitor.port, timeout.Token);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
        }
    }
}
