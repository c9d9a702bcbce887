/*
 * Models the outcome of a VPN connect attempt as nested records of one abstract record, so callers
 * can pattern-match on the case; the error cases expose an Error message.
 */
using System.Collections.Generic;

namespace RemoteAccessSdk.Results;

public abstract record ConnectVpnResult
{
    public record GenericError(string Error) : ConnectVpnResult, IError;

    public record SetVirtualEthernetAdapterIPError : ConnectVpnResult, IError
    {
        public string Error => "Cannot set the IP address of the virtual NIC.";
    }

    /// <summary>
    /// Success carries the address and mask pairs in a read-only collection.
    /// </summary>
    public record Succeeded(IReadOnlyCollection<AddressAndMask> AddressesAndMasks) : ConnectVpnResult, IOk;

    public record TimeoutError : ConnectVpnResult, ITimeoutError;

    public record UnreachableService : ConnectVpnResult, IError
    {
        public string Error => "The remote does not have network access.";
    }

    public record VirtualEthernetAdapterNotInstalled : ConnectVpnResult, IError
    {
        public string Error => "The virtual Ethernet adapter is not installed.";
    }
}
