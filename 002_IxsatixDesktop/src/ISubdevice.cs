/// <summary>
/// A subdevice reached through a device.
/// </summary>
internal interface ISubdevice
{
}
