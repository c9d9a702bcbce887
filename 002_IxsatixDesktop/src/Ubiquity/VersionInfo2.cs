/// <summary>
/// Mutable holder for a protocol version number and client and firmware version strings, with plain
/// get/set properties and no validation.
/// </summary>
internal sealed class VersionInfo2
{
    public int ProtocolVersion
    {
        get => protocolVersion;
        set => protocolVersion = value;
    }

    public string ClientVersion
    {
        get => clientVersion;
        set => clientVersion = value;
    }

    public string FirmwareVersion
    {
        get => firmwareVersion;
        set => firmwareVersion = value;
    }

    private int protocolVersion;
    private string clientVersion;
    private string firmwareVersion;
}
