// Stand-in for the WiX Burn API (WixToolset.BootstrapperApplicationApi): replaces IBootstrapperCommand,
// the command line that Burn parsed. Burn implements it and hands it in (CreateEventArgs.Command).
namespace WixToolset.BootstrapperApplicationApi
{
    public interface IBootstrapperCommand
    {
        LaunchAction Action { get; }

        Display Display { get; }
    }
}
