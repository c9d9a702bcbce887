/*
 * Keeps send and receive totals and rates alongside address and protocol map models. A repeating
 * four-second timer started in the constructor calls UpdateLabels on each Elapsed event. Setting
 * either total also calls UpdateLabels with the property's name, so the update runs both on the
 * schedule and on every assignment. Dispose hands off to Dispose(bool) and suppresses
 * finalization.
 */
using System;
using System.ComponentModel;
using System.Timers;
using Timer = System.Timers.Timer;

internal sealed partial class TrafficMonitor : INotifyPropertyChanged, IDisposable
{
    private AddressMapModel _AddressMap;
    private ProtocolMapModel _ProtocolMap;
    private long _TrafficSend;
    private long _TrafficReceive;
    private int _sendRate;
    private int _receiveRate;
    private Timer _timer;
    private readonly IWatcher _host;
    private bool _disposedValue;
#pragma warning disable S4487
    private readonly object syncObject = new object();
#pragma warning restore S4487

    public TrafficMonitor(IWatcher host)
    {
        // Both models get the same column widths, 5 and 4.
        AddressMap = new AddressMapModel(5, 4);
        ProtocolMap = new ProtocolMapModel(5, 4);
        _host = host;
        // With AutoReset set, Elapsed fires every 4000 ms until the timer is stopped, on a
        // thread-pool thread rather than the caller's.
        _timer = new Timer(4000) { AutoReset = true };
        _timer.Elapsed += UpdateLabels;
        _timer.Start();
    }

    public AddressMapModel AddressMap
    {
        get
        {
            return _AddressMap;
        }
        set
        {
            _AddressMap = value;
        }
    }

    public ProtocolMapModel ProtocolMap
    {
        get
        {
            return _ProtocolMap;
        }
        set
        {
            _ProtocolMap = value;
        }
    }

    public long TrafficSend
    {
        get
        {
            return _TrafficSend;
        }
        set
        {
            _TrafficSend = value;
            UpdateLabels("TrafficSend");
        }
    }

    public long TrafficReceive
    {
        get
        {
            return _TrafficReceive;
        }
        set
        {
            _TrafficReceive = value;
            UpdateLabels("TrafficReceive");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
