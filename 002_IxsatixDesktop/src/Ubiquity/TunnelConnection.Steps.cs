using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

internal sealed partial class TunnelConnection
{
    private const int StepWaitMilliseconds = 500;
    private const int MaxP2PAttempts = 60;

    public override VpnStatus Status => status;

    // The answer the device agent owes to the current step's request.
    private Task pendingAnswer;

    public override void Connect()
    {
        lock (syncRoot)
        {
            stopRequested = false;
            errorReported = false;
            errorCode = VpnConnectResult.None;
            retryCount = 0;
            routingRulesApplied = false;
            ipAssigned = false;
            isStarted = false;
            pendingAnswer = null;
        }
        SetState(ConnectionState.CS1_ConnectingP2P);
    }

    public override void Stop(bool interactive)
    {
        bool started;
        lock (syncRoot)
        {
            started = isStarted;
            stopRequested = true;
            pendingAnswer = null;
            routingRulesApplied = false;
            ipAssigned = false;
            isStarted = false;
        }
        if (started && session.IsDeviceConnected)
        {
            eventSource.SwitchTunnel(false, sessionSeed);
        }
        SetState(ConnectionState.CS0_Stopped);
    }

    public override void Dispose()
    {
        if (isDisposed)
        {
            return;
        }
        Stop(false);
        eventSource?.Unsubscribe(new EventHandler<VpnEndpointEventArgs>(OnVpnEndpointEvent));
        eventSource?.Unsubscribe(new EventHandler<SessionEventArgs>(OnSessionEvent));
        trafficMonitor?.Dispose();
        lock (syncRoot)
        {
            isDisposed = true;
            Monitor.PulseAll(syncRoot);
        }
    }

    // The VPN status that the connection state shows.
    private VpnStatus GetVpnStatus()
    {
        switch (connectionState)
        {
            case ConnectionState.CS1_ConnectingP2P:
                return VpnStatus.ConnectingP2P;
            case ConnectionState.CS2_ObtainingRoutingRules:
                return VpnStatus.ObtainingRoutingRules;
            case ConnectionState.CS31_ExchangingFirewallRules:
                return VpnStatus.ExchangingFirewallRules;
            case ConnectionState.CS32_SetIP:
                return VpnStatus.SettingIP;
            case ConnectionState.CS33_StartingUp:
                return VpnStatus.StartingUp;
            case ConnectionState.CS4_Connected:
                return VpnStatus.Connected;
            default:
                return VpnStatus.Stopped;
        }
    }

    private void OnVpnEndpointEvent(object sender, VpnEndpointEventArgs e)
    {
        Wake();
    }

    private void OnSessionEvent(object sender, SessionEventArgs e)
    {
        Wake();
    }

    // The worker: takes the connection through its steps.
    private void RunWorker()
    {
        while (!isDisposed)
        {
            ConnectionState current = connectionState;
            bool advanced = false;
            try
            {
                advanced = RunStep(current);
            }
            catch (TimeoutException ex)
            {
                Log.Error(ex, "VPN step {State}: the device did not answer", current); // the connect's own time limit ends it
            }
            catch (Exception ex)
            {
                Log.Error(ex, "VPN step {State} failed", current);
                Fail(current, VpnConnectResult.RetryConnection);
            }
            if (!advanced)
            {
                lock (syncRoot)
                {
                    if (!isDisposed && connectionState == current)
                    {
                        Monitor.Wait(syncRoot, StepWaitMilliseconds);
                    }
                }
            }
        }
    }

    private bool RunStep(ConnectionState current)
    {
        switch (current)
        {
            case ConnectionState.CS1_ConnectingP2P:
                if (!session.IsDeviceConnected)
                {
                    if (++retryCount >= MaxP2PAttempts)
                    {
                        Fail(current, VpnConnectResult.RetryConnection);
                    }
                    return false;
                }
                return Advance(current, ConnectionState.CS2_ObtainingRoutingRules);
            case ConnectionState.CS2_ObtainingRoutingRules:
                if (!ObtainRoutingRules())
                {
                    return false;
                }
                return Advance(current, ConnectionState.CS31_ExchangingFirewallRules);
            case ConnectionState.CS31_ExchangingFirewallRules:
                if (!ExchangeFirewallRules())
                {
                    return false;
                }
                return Advance(current, ConnectionState.CS32_SetIP);
            case ConnectionState.CS32_SetIP:
                if (!IsVPNReady)
                {
                    return false;
                }
                ipAssigned = true;
                return Advance(current, ConnectionState.CS33_StartingUp);
            case ConnectionState.CS33_StartingUp:
                if (!StartTunnel())
                {
                    return false;
                }
                lock (syncRoot)
                {
                    isStarted = !stopRequested;
                }
                if (!isStarted && session.IsDeviceConnected)
                {
                    eventSource.SwitchTunnel(false, sessionSeed); // Stop came while the device's end switched on
                }
                return Advance(current, ConnectionState.CS4_Connected);
            default:
                return false;
        }
    }

    // Asks the device agent for the routing rules of its networks and the address of this end of the tunnel.
    private bool ObtainRoutingRules()
    {
        if (!Exchange(DeviceMessageKind.VpnRoutingRules, null, out AddressInfo rules))
        {
            return false;
        }
        if (string.IsNullOrEmpty(rules.TapIP))
        {
            // A device without network access assigns no address.
            Fail(ConnectionState.CS2_ObtainingRoutingRules, VpnConnectResult.NoIPAssignableToVPN);
            return false;
        }
        remoteRoutes = rules.RoutingRules.Split(';').Select(network => IpAddressConverter.IpToUInt(network.Split('|')[0])).ToArray();
        RoutingRules = rules.RoutingRules.Split(';').Select(network => network.Split('|')).Select(parts => new AddressPair(parts[0], parts[1])).ToArray();
        hasRoutingRules = true;
        CurrentTapIP = rules.TapIP;
        CurrentTapMask = rules.TapMask;
        return true;
    }

    // Exchanges the firewall rules of both ends with the device agent: the addresses each end accepts packets from.
    private bool ExchangeFirewallRules()
    {
        ListHolder own = new ListHolder { Values = [CurrentTapIP] };
        if (!Exchange(DeviceMessageKind.VpnFirewallRules, own, out ListHolder answer))
        {
            return false;
        }
        firewallRules = answer.Values.Select(IpAddressConverter.IpToUInt).ToArray();
        return true;
    }

    // Starts carrying the packets of the virtual adapter through the tunnel: the device's end switches on.
    private bool StartTunnel()
    {
        return Exchange(DeviceMessageKind.VpnTunnel, new Switch { Enabled = true, SessionSeed = sessionSeed }, out Switch _);
    }

    // Sends a step's request to the device agent once, then tells whether its answer has come.
    private bool Exchange<T>(DeviceMessageKind kind, object request, out T answer)
    {
        answer = default;
        Task<T> pending = pendingAnswer as Task<T>;
        if (pending == null)
        {
            pendingAnswer = pending = session.RequestAsync<T>(kind, request);
        }
        if (!pending.Wait(StepWaitMilliseconds))
        {
            return false;
        }
        pendingAnswer = null;
        answer = pending.Result;
        return true;
    }

    private bool Advance(ConnectionState from, ConnectionState to)
    {
        lock (syncRoot)
        {
            if (connectionState != from || stopRequested)
            {
                return false;
            }
        }
        SetState(to);
        return true;
    }

    private void Fail(ConnectionState from, VpnConnectResult result)
    {
        lock (syncRoot)
        {
            if (connectionState != from)
            {
                return;
            }
            errorCode = result;
            errorReported = true;
        }
        OnPropertyChanged(nameof(ErrorCode));
        SetState(ConnectionState.CS_Failed);
    }

    private void SetState(ConnectionState state)
    {
        lock (syncRoot)
        {
            connectionState = state;
            status = GetVpnStatus();
            Monitor.PulseAll(syncRoot);
        }
        OnPropertyChanged(nameof(Status));
        OnPropertyChanged(nameof(ConnectionProgress));
    }

    private void Wake()
    {
        lock (syncRoot)
        {
            Monitor.PulseAll(syncRoot);
        }
    }
}
