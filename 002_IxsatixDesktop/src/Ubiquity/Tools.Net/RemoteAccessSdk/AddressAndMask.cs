using System.Net;

namespace RemoteAccessSdk;

/// <summary>
/// An IPv4 address with its network mask.
/// </summary>
/// <param name="Address">The address.</param>
/// <param name="Mask">The network mask.</param>
public record AddressAndMask(IPAddress Address, IPAddress Mask)
{
    internal AddressPair ToAddressPair()
    {
        return new AddressPair(Address, Mask);
    }
}
