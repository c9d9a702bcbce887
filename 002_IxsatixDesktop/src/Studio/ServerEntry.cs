/// <summary>
/// Holds proxy connection settings (type, user name, password, address and port) through
/// pass-through properties, plus version, build, culture and environment fields that no property
/// exposes. Address reads and writes _ProxyAddress, and Port takes any int without a range check.
/// </summary>
internal sealed class ServerEntry
{
    private ProxyType _ProxyType;
    private string _Version;
    private int _BuildNumber;
    private string _CultureInfoName;
    private string _Environment;
    private string _UserName;
    private string _Password;
    private string _ProxyAddress;
    private int _Port;

    public ProxyType ProxyType
    {
        get => _ProxyType;
        set => _ProxyType = value;
    }

    public string UserName
    {
        get => _UserName;
        set => _UserName = value;
    }

    public string Password
    {
        get => _Password;
        set => _Password = value;
    }

    public string Address
    {
        get => _ProxyAddress;
        set => _ProxyAddress = value;
    }

    public int Port
    {
        get => _Port;
        set => _Port = value;
    }
}
