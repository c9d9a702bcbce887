// Connects to a device through the remote-access server and prints the result.
// Usage: ConnectExample <server port> <device id> <token>
using RemoteAccessSdk;
using RemoteAccessSdk.Results;

var remoteAccess = new RemoteAccess(new RemoteAccessSettings { ServerAddress = "localhost", Port = int.Parse(args[0]) });
ConnectToDeviceResult result = await remoteAccess.ConnectToDeviceAsync(Guid.Parse(args[1]), args[2]);
Console.WriteLine(result);
