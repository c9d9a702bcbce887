// Stand-in for the WiX Burn API (WixToolset.BootstrapperApplicationApi): replaces its enums,
// with only the members the bootstrapper uses (Burn sends others too).
namespace WixToolset.BootstrapperApplicationApi
{
    public enum LogLevel { Standard, Error }

    public enum LaunchAction { Install, Uninstall, Repair, Modify }

    public enum Display { Full }

    public enum PackageState { Present }

    public enum FeatureState { Local }

    public enum RequestState { Absent }

    public enum ApplyRestart { RestartRequired }

    public enum BOOTSTRAPPER_SHUTDOWN_ACTION { Restart }
}
