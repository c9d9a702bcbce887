/*
 * Holds one protocol session's server list, cipher key and IV, security flag and label, and
 * follows the dispose pattern. The finalizer calls Dispose(false), and Dispose() calls
 * Dispose(true) and then suppresses finalization.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal sealed partial class ProtocolSession : IDisposable
{
    public ProtocolSession(string[] servers, byte[] key, byte[] iv, bool secureMode, string label = null)
    {
        state = default;
        cipherKey = key;
        cipherIv = iv;
        secure = secureMode;
        // Connection attempts begin at the first entry of the server list.
        serverIndex = 0;
        // Arrays are stored by reference, so later changes by the caller to servers, key or iv are
        // visible here.
        serverList = servers;
        tag = label;
    }

    ~ProtocolSession()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // Stops the finalizer from running a second cleanup pass after explicit disposal.
        GC.SuppressFinalize(this);
    }

    private string[] serverList;
    private int serverIndex;
    private int sendCounter;
    private int receiveCounter;
    private TcpConnection connection;
    private bool secure;
    private int localPort;
    private int remotePort;
    private string? sessionId;
    private byte[] cipherKey;
    private byte[] cipherIv;
    private byte[] header = new byte[44];
    private SessionState state;
    private ProtocolSessionStream stream;
    private bool handshakeDone;
    private int errorCode;
    private string tag;
    private bool disposed;
}
