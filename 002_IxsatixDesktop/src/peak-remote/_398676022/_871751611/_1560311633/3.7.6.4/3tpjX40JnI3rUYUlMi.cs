using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;



internal sealed class PeerConnection
{
    private readonly Socket socket;
    private readonly IPEndPoint endpoint;
    private readonly int timeout;
    private readonly ManualResetEvent done = new ManualResetEvent(false);



    public PeerConnection(Socket socket, IPEndPoint endpoint, int timeout)
    {
        this.socket = socket;
        this.endpoint = endpoint;
        this.timeout = timeout;
    }
}



internal sealed class LicenseRecord
{
    private DateTime? lastKeepaliveSent;
    private bool shouldKeepalive;



    private string? mostRecentBatteryLevel;
    private string? mostRecentNetworkQualityLevel;
    private long lastScreenShot;
    private bool lastScreenShotIsInputLocked;
}
