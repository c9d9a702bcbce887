/// <summary>
/// The platform settings of the library: no WebRTC, the product's own brand, public addresses shown.
/// </summary>
internal sealed partial class PlatformInfo : IUpdateHandler, Tools.Supervisor.Abstractions.Branding.IBrandingProvider
{
    public bool IsWebRtcEnabled => false;

    public bool IsFenlevioBrand => false;

    public bool IsTestMode => false;

    public bool IsPublicIpHidden()
    {
        return false;
    }
}
