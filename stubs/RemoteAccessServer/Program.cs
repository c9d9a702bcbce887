// Stand-in for the remote-access proxy server and the device agent: the program's start.
namespace RemoteAccessServer;

/// <summary>
///   RemoteAccessServer [serve] --settings FILE [--port N]   serves the SDK on ws://localhost:N/ (0: any free port)
///   RemoteAccessServer issue-token --settings FILE          prints a token the server accepts for an hour
/// </summary>
internal static class Program
{
    private static async Task<int> Main(string[] args)
    {
        string command = args.Length > 0 && !args[0].StartsWith("--") ? args[0] : "serve";
        string settingsPath = Option(args, "--settings");
        if (settingsPath == null || (command != "serve" && command != "issue-token"))
        {
            Console.Error.WriteLine("usage: RemoteAccessServer [serve|issue-token] --settings FILE [--port N]");
            return 2;
        }
        ServerSettings settings = ServerSettings.Load(settingsPath);
        if (command == "issue-token")
        {
            Console.WriteLine(Tokens.Issue(settings.SigningKey, Environment.UserName));
            return 0;
        }
        int port = int.TryParse(Option(args, "--port"), out int given) ? given : settings.Port;
        await new ProxyServer(settings).RunAsync(port);
        return 0;
    }

    private static string Option(string[] args, string name)
    {
        int index = Array.IndexOf(args, name);
        return index >= 0 && index + 1 < args.Length ? args[index + 1] : null;
    }
}
