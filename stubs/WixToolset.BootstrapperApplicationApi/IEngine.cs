// Stand-in for the WiX Burn API (WixToolset.BootstrapperApplicationApi): replaces IEngine,
// the calls into Burn's engine. Burn implements it and hands it in (CreateEventArgs.Engine).
namespace WixToolset.BootstrapperApplicationApi
{
    public interface IEngine
    {
        int CompareVersions(string version1, string version2);

        string GetVariableString(string name);

        string GetVariableVersion(string name);

        long GetVariableNumeric(string name);

        void SetVariableString(string name, string value, bool formatted);

        void Log(LogLevel level, string message);

        void Detect();

        void Plan(LaunchAction action);

        void Apply(nint hwndParent);

        void Quit(int exitCode);
    }
}
