/// <summary>
/// Quality of one side of the connection to a device.
/// </summary>
internal sealed class ConnectionQualityMonitor
{
	public enum QualityLevel
	{
		Unknown,
	}
}
