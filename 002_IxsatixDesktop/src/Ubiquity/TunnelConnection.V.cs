using System;
using System.Threading;
using Serilog;

internal sealed partial class TunnelConnection
{
    private const int StepWaitMilliseconds = 500;
    private const int MaxP2PAttempts = 60;

    public override rt vpnStatus => status;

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
        }
        SetState(ConnectionState.CS1_ConnectingP2P);
    }

    public override void Stop(bool interactive)
    {
        lock (syncRoot)
        {
            stopRequested = true;
            routingRulesApplied = false;
            ipAssigned = false;
            isStarted = false;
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
        eventSource?.Unsubscribe(new EventHandler<VpnEndpointEventArgs>(fpx));
        eventSource?.Unsubscribe(new EventHandler<SessionEventArgs>(fpx));
        trafficMonitor?.Dispose();
        lock (syncRoot)
        {
            isDisposed = true;
            Monitor.PulseAll(syncRoot);
        }
    }

    // The VPN status that the connection state shows.
    private rt fpx()
    {
        switch (connectionState)
        {
            case ConnectionState.CS1_ConnectingP2P:
                return rt.ConnectingP2P;
            case ConnectionState.CS2_ObtainingRoutingRules:
                return rt.ObtainingRoutingRules;
            case ConnectionState.CS31_ExchangingFirewallRules:
                return rt.ExchangingFirewallRules;
            case ConnectionState.CS32_SetIP:
                return rt.SettingIP;
            case ConnectionState.CS33_StartingUp:
                return rt.StartingUp;
            case ConnectionState.CS4_Connected:
                return rt.Connected;
            default:
                return rt.Stopped;
        }
    }

    private void fpx(object sender, VpnEndpointEventArgs e)
    {
        Wake();
    }

    private void fpx(object sender, SessionEventArgs e)
    {
        Wake();
    }

    // The worker: takes the connection through its steps.
    private void fpz()
    {
        while (!isDisposed)
        {
            ConnectionState current = connectionState;
            bool advanced = false;
            try
            {
                advanced = RunStep(current);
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
                ObtainRoutingRules();
                return Advance(current, ConnectionState.CS31_ExchangingFirewallRules);
            case ConnectionState.CS31_ExchangingFirewallRules:
                ExchangeFirewallRules();
                return Advance(current, ConnectionState.CS32_SetIP);
            case ConnectionState.CS32_SetIP:
                if (!IsVPNReady)
                {
                    return false;
                }
                ipAssigned = true;
                return Advance(current, ConnectionState.CS33_StartingUp);
            case ConnectionState.CS33_StartingUp:
                StartTunnel();
                isStarted = true;
                return Advance(current, ConnectionState.CS4_Connected);
            default:
                return false;
        }
    }

    // Asks the device agent for the routing rules of its networks and the address of this end of the tunnel.
    private void ObtainRoutingRules()
    {
        throw new NotImplementedException();
    }

    // Exchanges the firewall rules of both ends with the device agent.
    private void ExchangeFirewallRules()
    {
        throw new NotImplementedException();
    }

    // Starts carrying the packets of the virtual adapter through the tunnel.
    private void StartTunnel()
    {
        throw new NotImplementedException();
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
            status = fpx();
            Monitor.PulseAll(syncRoot);
        }
        OnPropertyChanged(nameof(vpnStatus));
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
