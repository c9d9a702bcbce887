/// <summary>
/// Where and how a session client reaches the remote-access server.
/// </summary>
internal sealed class ConnectionOptions2
{
    public string ProxyAddress { get; set; }

    public string HostName { get; set; }

    public ConnectionEnums.ConnectionProtocol Protocol { get; set; }

    public int ProxyPort { get; set; }

    public ServerEntry ProxySettings { get; set; }
}
