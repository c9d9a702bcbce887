/// <summary>
/// The traffic of a VPN tunnel by protocol.
/// </summary>
internal sealed class ProtocolMapModel
{
    private int _AddressColumnWidth;
    private int _ProtocolColumnWidth;

    public ProtocolMapModel(int iAddressWidth, int iProtocolWidth)
    {
        _AddressColumnWidth = iAddressWidth;
        _ProtocolColumnWidth = iProtocolWidth;
    }
}
