[InternalUse]
internal sealed class DeviceState
{
}
