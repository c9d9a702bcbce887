/*
 * Plain data holder for one host's network identity: private bridge, private and private WAN
 * addresses with masks as string sequences, plus a public IP and MAC address as strings. Setters
 * store values unchecked, and the sequence properties keep the caller's enumerable reference, so a
 * lazy sequence is re-evaluated on every enumeration.
 */
using System.Collections.Generic;

internal sealed class NetworkInfo
{
    public IEnumerable<string> PrivateBridgeIPWithMask
    {
        get => privateBridgeIPWithMask;
        set => privateBridgeIPWithMask = value;
    }

    public IEnumerable<string> PrivateIPWithMask
    {
        get => privateIPWithMask;
        set => privateIPWithMask = value;
    }

    public IEnumerable<string> PrivateWANIPWithMask
    {
        get => privateWANIPWithMask;
        set => privateWANIPWithMask = value;
    }

    public string PublicIP
    {
        get => publicIP;
        set => publicIP = value;
    }

    public string MACAddress
    {
        get => macAddress;
        set => macAddress = value;
    }

    private IEnumerable<string> privateBridgeIPWithMask;

    private IEnumerable<string> privateIPWithMask;

    private IEnumerable<string> privateWANIPWithMask;

    private string publicIP;

    private string macAddress;
}
