using System.Net.Http;
using Grpc.Net.Client;
using Microsoft.Extensions.Logging;

/// <summary>
/// Creates the connection to the helper service that configures the virtual adapter.
/// </summary>
internal static class ProtocolFactory
{
	public static IRoutingService CreateConnection(HttpMessageHandler handler, ILoggerFactory loggerFactory)
	{
		var channel = GrpcChannel.ForAddress("http://localhost", new GrpcChannelOptions
		{
			HttpHandler = handler,
			LoggerFactory = loggerFactory,
		});
		return new VirtualAdapterRoutingClient(channel);
	}
}
