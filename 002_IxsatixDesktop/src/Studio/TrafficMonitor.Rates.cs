using System.ComponentModel;
using System.Timers;

internal sealed partial class TrafficMonitor
{
    private long _lastSend;
    private long _lastReceive;

    private void UpdateLabels(string propertyName)
    {
        _host.Watch(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
    }

    private void UpdateLabels(object sender, ElapsedEventArgs e)
    {
        lock (syncObject)
        {
            double seconds = _timer.Interval / 1000d;
            _sendRate = (int)((_TrafficSend - _lastSend) / seconds);
            _receiveRate = (int)((_TrafficReceive - _lastReceive) / seconds);
            _lastSend = _TrafficSend;
            _lastReceive = _TrafficReceive;
        }
    }

    private void Dispose(bool disposing)
    {
        if (_disposedValue)
        {
            return;
        }
        if (disposing)
        {
            _timer.Stop();
            _timer.Elapsed -= UpdateLabels;
            _timer.Dispose();
        }
        _disposedValue = true;
    }
}
