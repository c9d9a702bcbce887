/*
 * Stores the settings that connect calls read, and configures the process-wide Serilog logger on
 * construction. It also converts the public proxy settings types into the ServerEntry used in the
 * server connection options. The parameterless constructor delegates with a default
 * RemoteAccessSettings instance.
 */
using System.Reflection;
using Serilog;
using Serilog.Events;
using Serilog.Exceptions;
using BrandingResources;

#pragma warning disable 1591 // Missing doc comments.

namespace RemoteAccessSdk;

/// <summary>
/// The library can be configured to connect to the proxy with a Http or Socks connection
/// </summary>
public partial class RemoteAccess
{
    /// <summary>
    /// ConnectToDeviceAsync reads this for the server address, server name, port and proxy on every
    /// call.
    /// </summary>
    private RemoteAccessSettings _remoteAccessSettings;

    /// <summary>
    /// Create a new instance of <see cref="RemoteAccess"/>
    /// </summary>
    public RemoteAccess()
        : this(new())
    {
    }

    /// <summary>
    /// Create a new instance of <see cref="RemoteAccess"/>
    /// </summary>
    /// <param name="remoteAccessSettings"></param>
    public RemoteAccess(RemoteAccessSettings remoteAccessSettings)
    {
        _remoteAccessSettings = remoteAccessSettings;

        // Log files go under the local application data folder, in the folder named by the
        // branding resources.
        string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            AppResources.LogFolder,
            "Log_.txt");

        // Assigning Log.Logger replaces the static logger, so each new instance reconfigures
        // logging for the whole process. Each file rolls at 1048576 bytes (1 MiB), and at most 3
        // files are kept, giving about 3 MiB of Information-level and higher logs.
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Information()
            .Enrich.WithProperty("Version", Assembly.GetExecutingAssembly().GetName().Version)
            .Enrich.WithExceptionDetails()
            .Enrich.FromLogContext()
            .WriteTo.File(logFile, restrictedToMinimumLevel: LogEventLevel.Information, retainedFileCountLimit: 3,
            rollOnFileSizeLimit: true,
            fileSizeLimitBytes: 1048576)
            .CreateLogger();
    }


    /// <summary>
    /// Null and NoProxySettings both yield ProxyType.None. An HTTP proxy carries username and
    /// password, while SOCKS5 carries only address and port.
    /// </summary>
    private ServerEntry GetProxyOptions(IProxySettings proxySettings)
    {
        if (proxySettings == null)
            return new ServerEntry { ProxyType = ProxyType.None };

        switch (proxySettings)
        {
            case NoProxySettings:
                return new ServerEntry { ProxyType = ProxyType.None };
            case HttpProxySettings httpProxySettings:
                return new ServerEntry
                {
                    ProxyType = ProxyType.HTTP,
                    UserName = httpProxySettings.Username,
                    Password = httpProxySettings.Password,
                    Address = httpProxySettings.Address,
                    Port = httpProxySettings.Port
                };
            case Socks5ProxySettings socks5ProxySettings:
                return new ServerEntry
                {
                    ProxyType = ProxyType.SOCKS5,
                    Address = socks5ProxySettings.Address,
                    Port = socks5ProxySettings.Port
                };
            default:
                // Any other IProxySettings implementation lands here and throws.
                throw new NotSupportedException();
        }
    }
}
