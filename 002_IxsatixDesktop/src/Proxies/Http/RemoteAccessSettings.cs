namespace RemoteAccessSdk;

/// <summary>
/// Contains all settings relating to the remote device network. Instantiate this class and pass it to the RemoteAccess.
/// </summary>
public class RemoteAccessSettings
{
    private readonly IProxySettings _proxySettings;
    private readonly int _port;
    string _serverAddress;
    string _hostName;
    string _serverName;


    /// <summary>
    /// Create a new instance of <see cref="RemoteAccessSettings"/>
    /// </summary>
    public RemoteAccessSettings()
    {
        ServerAddress = "cloud.rs.proxy.core.v14.1.0-beta-01.cloud.cymetec.com";

        SetHostName("cloud.rs.proxy.core.v14.1.0-beta-01.cloud.cymetec.com");
        SetServerName("HttpClient");
        Port = 0;
    }

    /// <summary>
    /// Proxy Settings. If a value is not defined, it takes the global proxy setting from Windows.
    /// </summary>
    public IProxySettings ProxySettings
    {
        get => _proxySettings;
        init => _proxySettings = value;
    }

    /// <summary>
    /// The SRA proxy port (optional - when not provided, the port is based on the host). 
    /// </summary>
    public int Port
    {
        get => _port;
        init => _port = value;
    }

    /// <summary>
    /// The SRA proxy hostname.
    /// </summary>
    public string ServerAddress
    {
        get => _serverAddress;
        set
        {
            _serverAddress = value;
            SetHostName(value);
            SetServerName(value);
        }
    }

    internal string GetHostName()
    {
        return _hostName;
    }

    private void SetHostName(string hostName)
    {
        _hostName = hostName;
    }

    internal string GetServerName()
    {
        return _serverName;
    }

    private void SetServerName(string serverName)
    {
        _serverName = serverName;
    }

}
