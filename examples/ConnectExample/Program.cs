// Connects to a device through the remote-access server, prints the result and lists the device's root folder.
// Usage: ConnectExample <server port> <device id> <token>
using RemoteAccessSdk;
using RemoteAccessSdk.Results;

var remoteAccess = new RemoteAccess(new RemoteAccessSettings { ServerAddress = "localhost", Port = int.Parse(args[0]) });
ConnectToDeviceResult result = await remoteAccess.ConnectToDeviceAsync(Guid.Parse(args[1]), args[2]);
Console.WriteLine(result);
if (result is ConnectToDeviceResult.Succeeded connected && await connected.DeviceClient.FileSystem.GetFolderContentAsync("/") is GetFolderContentResult.Succeeded root)
{
    foreach (var file in root.Files)
    {
        Console.WriteLine(file);
    }
}
