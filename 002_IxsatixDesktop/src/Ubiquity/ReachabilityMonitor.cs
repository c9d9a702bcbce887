/*
 * Probes a list of hosts on one port and reports all results together. MonitorLoop starts every
 * session's probe on the thread pool and polls them every 10 ms until all are finished or a stop
 * is requested. It then takes each result and passes the details to the statusChanged handler.
 * isChecking marks a check in progress.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed partial class ReachabilityMonitor : IDisposable
{
    private readonly List<Session> sessions;
    private StatusChangedHandler statusChanged;

    private bool stopRequested;

    public int pollInterval = 10;

    public int port = 443;

    private bool isChecking;
    private bool restartPending;

    /// <summary>
    /// One session per host, in list order, which is also the order of reported results; targetPort
    /// replaces the 443 default.
    /// </summary>
    public ReachabilityMonitor(List<string> hosts, int targetPort)
    {
        port = targetPort;
        sessions = new List<Session>();
        foreach (string host in hosts)
        {
            sessions.Add(new Session(host, this));
        }
    }

    ~ReachabilityMonitor()
    {
        Dispose(false);
    }

    /// <summary>
    /// async void, so callers cannot await it or see its failures; every exception is caught here.
    /// </summary>
    private async void MonitorLoop()
    {
        try
        {
            isChecking = true;
            foreach (Session session in sessions)
            {
                // Probes are not awaited and run concurrently; their completion is seen only
                // through IsFinished.
                Task.Run(delegate { session.StartProbe(); });
            }

            while (!stopRequested)
            {
                // One tick value per pass, so every session is judged against the same instant.
                int now = ConnectionClock.TickCount();
                bool allDone = true;
                foreach (Session session in sessions)
                {
                    if (!session.IsFinished(now))
                    {
                        allDone = false;
                    }
                }

                if (allDone)
                {
                    break;
                }

                await Task.Delay(10);
            }

            // With no handler or after a stop request, results are not taken and no event is
            // raised.
            if (statusChanged != null && !stopRequested)
            {
                List<ConnectionDetails> results = new();
                foreach (Session session in sessions)
                {
                    // TakeResult is called before GetDetails so the details reflect the finished
                    // probe.
                    session.TakeResult();
                    results.Add(session.GetDetails());
                }

                // Cleared before the handler runs, so code in the handler sees no check in
                // progress.
                isChecking = false;
                statusChanged(this, results);
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            // Runs on every exit path, including swallowed exceptions, so isChecking never stays
            // true after the loop ends.
            isChecking = false;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    internal delegate void StatusChangedHandler(ReachabilityMonitor sender, List<ConnectionDetails> results);
}
