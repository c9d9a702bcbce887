/*
 * Two state holders that only store what their constructors receive. PeerConnection keeps a
 * socket, its endpoint, a timeout and its own ManualResetEvent. FolderItem captures one file or
 * directory entry and returns it through getter methods. Neither type exposes a way to change
 * those values after construction.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;



internal sealed class PeerConnection
{
    private readonly Socket socket;
    private readonly IPEndPoint endpoint;
    private readonly int timeout;
    /// <summary>
    /// Created unsignaled (false), so anything waiting on it blocks until it is set.
    /// </summary>
    private readonly ManualResetEvent done = new ManualResetEvent(false);



    public PeerConnection(Socket socket, IPEndPoint endpoint, int timeout)
    {
        this.socket = socket;
        this.endpoint = endpoint;
        this.timeout = timeout;
    }
}



internal sealed class FolderItem
{
    private DateTime? lastWriteTime;
    private bool isDirectory;



    private string? name;
    private string? mostRecentNetworkQualityLevel;
    private long size;
    private bool lastScreenShotIsInputLocked;
    private DateTime? creationTime;

    public FolderItem(string name, bool isDirectory, long size, DateTime? creationTime, DateTime? lastWriteTime)
    {
        this.name = name;
        this.isDirectory = isDirectory;
        this.size = size;
        this.creationTime = creationTime;
        this.lastWriteTime = lastWriteTime;
    }

    public string GetName() => name;

    public bool IsDirectory() => isDirectory;

    public long GetSize() => size;

    public DateTime? GetCreationTime() => creationTime;

    public DateTime? GetLastWriteTime() => lastWriteTime;
}
