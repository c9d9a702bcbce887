using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Carries the HTTP/2 connections of a gRPC client over a Unix domain socket.
/// </summary>
internal sealed class UnixDomainSocketsConnectionFactory
{
	private string _socketPath;

	public void ConnectTo(string socketPath)
	{
		this._socketPath = socketPath;
	}

	public HttpMessageHandler ToGrpcHandler()
	{
		return new SocketsHttpHandler { ConnectCallback = this.ConnectAsync };
	}

	private async ValueTask<Stream> ConnectAsync(SocketsHttpConnectionContext context, CancellationToken cancellationToken)
	{
		var socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
		try
		{
			await socket.ConnectAsync(new UnixDomainSocketEndPoint(this._socketPath), cancellationToken);
			return new NetworkStream(socket, true);
		}
		catch
		{
			socket.Dispose();
			throw;
		}
	}
}
