namespace RemoteAccessSdk;

/// <summary>
/// The proxy through which the library reaches the remote-access server.
/// </summary>
public interface IProxySettings
{
}

/// <summary>
/// Connects to the server directly, without a proxy.
/// </summary>
public sealed class NoProxySettings : IProxySettings
{
}

/// <summary>
/// Connects to the server through an HTTP proxy.
/// </summary>
public sealed class HttpProxySettings : IProxySettings
{
    /// <summary>The proxy's host name or address.</summary>
    public string Address { get; init; }

    /// <summary>The proxy's port.</summary>
    public int Port { get; init; }

    /// <summary>The user name for the proxy (optional).</summary>
    public string Username { get; init; }

    /// <summary>The password for the proxy (optional).</summary>
    public string Password { get; init; }
}

/// <summary>
/// Connects to the server through a SOCKS5 proxy.
/// </summary>
public sealed class Socks5ProxySettings : IProxySettings
{
    /// <summary>The proxy's host name or address.</summary>
    public string Address { get; init; }

    /// <summary>The proxy's port.</summary>
    public int Port { get; init; }
}
