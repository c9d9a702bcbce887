// Stand-in for the remote-access proxy server and the device agent: the server.
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace RemoteAccessServer;

/// <summary>
/// The proxy server on localhost. Each WebSocket message is one packet of the SDK's <see cref="FieldInfoCache"/>:
/// a login (<see cref="ExpiringToken"/>) is answered by <see cref="Bundle2"/>, a device connect (<see cref="Blob2"/>)
/// by <see cref="ResourceRecord"/>, and the messages between a session and its device's agent travel as <see cref="Chunk3"/>.
/// </summary>
internal sealed class ProxyServer
{
    // A code outside those the SDK names: it reports a generic error.
    private const DeviceConnectErrorCode AgentOffline = (DeviceConnectErrorCode)100;

    private readonly ServerSettings settings;
    private readonly Lock syncLock = new();
    private int liveConnections;
    private int lastConnectionId;

    public ProxyServer(ServerSettings settings)
    {
        this.settings = settings;
    }

    public async Task RunAsync(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"Listening on ws://localhost:{((IPEndPoint)listener.LocalEndpoint).Port}/");
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => ServeAsync(client));
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        Dictionary<int, DeviceAgent> agents = new();
        Dictionary<int, string> comments = new();
        try
        {
            using WebSocket socket = await AcceptWebSocketAsync(client.GetStream());
            SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
            bool loggedIn = false;
            async Task Send(object packet)
            {
                byte[] data = FieldInfoCache.Serialize(packet);
                await sendLock.WaitAsync();
                try
                {
                    await socket.SendAsync(data, WebSocketMessageType.Binary, true, CancellationToken.None);
                }
                finally
                {
                    sendLock.Release();
                }
            }
            // Answers a session's message with a message of the same kind.
            Task Answer(Chunk3 chunk, object message) => Send(new Chunk3 { Payload = FieldInfoCache.Serialize(message), Kind = chunk.Kind, ConnectionId = chunk.ConnectionId });
            await foreach (object packet in ReceiveAsync(socket))
            {
                switch (packet)
                {
                    case ExpiringToken login:
                        string refusal = Tokens.Check(settings.SigningKey, login.Jwt);
                        loggedIn = refusal == null;
                        Console.WriteLine($"Login: {refusal ?? "accepted"}");
                        await Send(new Bundle2 { AuthResult = loggedIn ? AuthResult.Ok : AuthResult.Unauthorized, FailureReason = refusal });
                        break;
                    case Blob2 request when loggedIn:
                        await Send(Connect(new Guid(request.Value), agents, Send));
                        break;
                    case Chunk3 chunk when (DeviceMessageKind)chunk.Kind == DeviceMessageKind.Reconnect && loggedIn:
                        await Answer(chunk, Connect(new Guid(FieldInfoCache.Deserialize<Blob2>(chunk.Payload).Value), agents, Send));
                        break;
                    case Chunk3 chunk when (DeviceMessageKind)chunk.Kind == DeviceMessageKind.SessionComment && agents.ContainsKey(chunk.ConnectionId):
                        comments[chunk.ConnectionId] = FieldInfoCache.Deserialize<TextHolder>(chunk.Payload).Value;
                        Console.WriteLine($"Session comment of connection {chunk.ConnectionId}: {comments[chunk.ConnectionId]}");
                        await Answer(chunk, new TextHolder { Value = comments[chunk.ConnectionId] });
                        break;
                    case Chunk3 chunk when agents.TryGetValue(chunk.ConnectionId, out DeviceAgent agent):
                        await agent.Receive((DeviceMessageKind)chunk.Kind, chunk.Payload);
                        if (agent.IsGone && agents.Remove(chunk.ConnectionId))
                        {
                            lock (syncLock)
                            {
                                liveConnections--;
                            }
                            Console.WriteLine($"Disconnected connection {chunk.ConnectionId}");
                        }
                        break;
                    default:
                        Console.WriteLine($"Ignored {packet.GetType().Name} (logged in: {loggedIn})");
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Connection ended: {ex.Message}");
        }
        finally
        {
            lock (syncLock)
            {
                liveConnections -= agents.Count;
            }
            client.Dispose();
        }
    }

    /// <summary>Connects the device with the given id, as the records allow, and gives the answer.</summary>
    private ResourceRecord Connect(Guid id, Dictionary<int, DeviceAgent> agents, Func<object, Task> send)
    {
        DeviceRecord device = settings.Devices.FirstOrDefault(candidate => candidate.Id == id);
        if (device == null)
        {
            return Refuse(DeviceConnectErrorCode.DeviceNotFound, $"No device has the id {id}");
        }
        if (settings.Domain.LicensedUntil.Date < DateTime.UtcNow.Date)
        {
            return Refuse(DeviceConnectErrorCode.DomainUnlicensed, $"The domain's licence ran out on {settings.Domain.LicensedUntil:d}");
        }
        if (!device.HasSeat)
        {
            return Refuse(DeviceConnectErrorCode.Unlicensed, $"{device.Name} holds no device seat");
        }
        if (!device.Online)
        {
            return Refuse(AgentOffline, $"The agent of {device.Name} is offline");
        }
        int connectionId;
        lock (syncLock)
        {
            if (liveConnections >= settings.Domain.MaxConnections)
            {
                return Refuse(DeviceConnectErrorCode.DomainConnectionsExceeded, $"The domain allows {settings.Domain.MaxConnections} connections at once");
            }
            liveConnections++;
            connectionId = ++lastConnectionId;
        }
        DeviceAgent agent = new DeviceAgent(device, (kind, message) => send(new Chunk3
        {
            Payload = message == null ? Array.Empty<byte>() : FieldInfoCache.Serialize(message),
            Kind = (int)kind,
            ConnectionId = connectionId,
        }));
        agents[connectionId] = agent;
        Console.WriteLine($"Connected {device.Name} as connection {connectionId}");
        return agent.Describe(connectionId);
    }

    private static ResourceRecord Refuse(DeviceConnectErrorCode code, string message)
    {
        Console.WriteLine($"Device connect refused: {code}: {message}");
        return new ResourceRecord { ErrorCode = code, ErrorMessage = message };
    }

    private static async IAsyncEnumerable<object> ReceiveAsync(WebSocket socket)
    {
        byte[] buffer = new byte[65536];
        MemoryStream message = new MemoryStream();
        while (true)
        {
            WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, CancellationToken.None);
            if (result.MessageType == WebSocketMessageType.Close)
            {
                yield break;
            }
            message.Write(buffer, 0, result.Count);
            if (result.EndOfMessage)
            {
                yield return FieldInfoCache.Deserialize(message.GetBuffer(), 0, (int)message.Length);
                message.SetLength(0);
            }
        }
    }

    /// <summary>Reads the HTTP request that opens the WebSocket and accepts it.</summary>
    private static async Task<WebSocket> AcceptWebSocketAsync(NetworkStream stream)
    {
        StringBuilder request = new StringBuilder();
        byte[] one = new byte[1];
        while (!request.ToString().EndsWith("\r\n\r\n"))
        {
            if (await stream.ReadAsync(one) == 0)
            {
                throw new IOException("The client closed the connection before opening the WebSocket");
            }
            request.Append((char)one[0]);
        }
        string key = Regex.Match(request.ToString(), @"Sec-WebSocket-Key:\s*(\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
        string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
        await stream.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: {accept}\r\n\r\n"));
        return WebSocket.CreateFromStream(stream, new WebSocketCreationOptions { IsServer = true });
    }
}
