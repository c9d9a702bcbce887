internal sealed partial class AddressPair
{
    /// <summary>
    /// The address and its network mask as the public SDK type.
    /// </summary>
    internal RemoteAccessSdk.AddressAndMask ToAddressAndMask()
    {
        return new RemoteAccessSdk.AddressAndMask(firstAddress, secondAddress);
    }
}
