/// <summary>
/// How a message is sent to the device.
/// </summary>
internal enum DispatchMode
{
	Default,
}
