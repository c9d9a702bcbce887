/// <summary>
/// The virtual network adapter a VPN tunnel uses.
/// </summary>
internal abstract class DeviceDescriptor
{
}
