using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>
/// Reads and writes raw frames over a TLS stream opened on a connected socket.
/// </summary>
internal sealed partial class SslSocketStream : IDisposable
{
	readonly Socket socket;
	SslStream stream;
	NetworkStream streamNet;
	bool disposed;
	ResultCode lastResult = ResultCode.Unknown;

	/// <summary>
	/// Initializes a new instance of the <see cref="SslSocketStream"/> class.
	/// </summary>
	/// <param name="socket">A connected socket.</param>
	/// <param name="cert">The certificate presented by the server.</param>
	/// <param name="isServer"><c>true</c> if isServer.</param>
	public SslSocketStream(Socket socket, Certificate cert, bool isServer = false)
	{
		this.socket = socket;

		this.streamNet = new NetworkStream(socket);

		this.stream = new SslStream(streamNet, false, ValidateServerCertificate, null);
	}

	/// <summary>
	/// Releases the stream and the socket resources.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
	}

	/// <summary>
	/// Writes a frame to the TLS stream; does nothing once this instance is disposed.
	/// </summary>
	/// <param name="buffer">The buffer holding the frame.</param>
	/// <param name="offset">The offset of the frame in the buffer.</param>
	/// <param name="count">The number of bytes to write.</param>
	public async Task WriteMessageAsync(byte[] buffer, int offset, int count)
	{
		if (disposed)
		{
			return;
		}
		await stream.WriteAsync(buffer, offset, count);
	}

	/// <summary>
	/// Reads from the TLS stream into the buffer.
	/// </summary>
	/// <returns>Returns the number of bytes read, or 0 once this instance is disposed.</returns>
	public async Task<int> ReadMessageAsync(byte[] buffer, int offset, int count)
	{
		if (disposed)
		{
			return 0;
		}
		return await stream.ReadAsync(buffer, offset, count);
	}
}
