/// <summary>
/// Where and how a session client reaches the remote-access server.
/// </summary>
internal sealed class ServerConnectionOptions
{
    public string ServerAddress { get; set; }

    public string HostName { get; set; }

    public ServerConnection.ConnectionProtocol Protocol { get; set; }

    public int ServerPort { get; set; }

    public ServerEntry ProxySettings { get; set; }
}
