/// <summary>
/// Holds a name, byte and packet counts and two rates as readonly fields, which the parameterless
/// constructor leaves at defaults.
/// </summary>
internal sealed class TrafficSnapshot
{
    private readonly string name;
    private readonly long bytesSent;
    private readonly long bytesReceived;
    private readonly float sendRate;
    private readonly long packetCount;
    private readonly float receiveRate;

    public TrafficSnapshot() { }
}
