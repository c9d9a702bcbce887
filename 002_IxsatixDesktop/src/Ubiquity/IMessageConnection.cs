using System;
using System.Threading.Tasks;

/// <summary>
/// A message connection: sends whole messages and reports the messages it receives.
/// </summary>
internal interface IMessageConnection
{
    event MessageReceivedHandler DataReceived;

    event EventHandler Closed;

    bool IsConnected { get; }

    Task SendAsync(byte[] data, int offset, int count);

    void StartReceive();

    void Close();
}

/// <summary>
/// Handles a message a connection received.
/// </summary>
internal delegate void MessageReceivedHandler(object sender, MessageReceivedEventArgs e);

/// <summary>
/// A message a connection received: <see cref="Count"/> bytes of <see cref="Data"/> from <see cref="Offset"/>.
/// </summary>
internal sealed class MessageReceivedEventArgs : EventArgs
{
    public byte[] Data;
    public int Offset;
    public int Count;
}

/// <summary>
/// Options of a connection.
/// </summary>
[Flags]
internal enum MessageConnectionOptions
{
    None = 0,
    ContinuousReceive = 1,
    VerboseLogs = 2,
}
