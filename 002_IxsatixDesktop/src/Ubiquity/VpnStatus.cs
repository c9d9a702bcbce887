/// <summary>
/// The status of a VPN tunnel, in the order of its connection steps.
/// </summary>
internal enum VpnStatus
{
    Stopped,
    ConnectingP2P,
    ObtainingRoutingRules,
    ExchangingFirewallRules,
    SettingIP,
    StartingUp,
    Connected,
}
