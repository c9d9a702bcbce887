/// <summary>
/// Private fields for a proxy-typed address, version, build, culture and environment.
/// </summary>
internal sealed class ClientEntry
{
    private ProxyType _Address;
    private string _Version;
    private int _BuildNumber;
    private string _CultureInfoName;
    private string _Environment;
}
