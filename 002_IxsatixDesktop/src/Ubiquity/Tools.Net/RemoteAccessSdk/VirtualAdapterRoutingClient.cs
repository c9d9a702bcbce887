using System;
using Grpc.Core;
using Grpc.Net.Client;

/// <summary>
/// The routing service of the helper service, reached through its gRPC client.
/// </summary>
internal sealed class VirtualAdapterRoutingClient : IRoutingService
{
	private const int ENODEV = 19;
	private const int EIO = 5;
	private static readonly TimeSpan CallTimeout = TimeSpan.FromSeconds(10);
	private readonly VirtualAdapterGrpc.VirtualAdapterClient _client;

	public VirtualAdapterRoutingClient(GrpcChannel channel)
	{
		this._client = new VirtualAdapterGrpc.VirtualAdapterClient(channel);
	}

	public bool SetAdapterAddress(string adapterName, string address, string netmask, out int errorCode)
	{
		var request = new SetIpRequest { AdapterName = adapterName, Address = address, Mask = netmask };
		SetIpResponse reply = Call(this._client.SetVirtualAdapterIPAsync(request, deadline: DateTime.UtcNow.Add(CallTimeout)));
		return ToResult(reply.Result, out errorCode);
	}

	public bool ClearAdapterAddresses(string adapterName, out int errorCode)
	{
		var request = new ClearIpAddressesRequest { AdapterName = adapterName };
		ClearIpAddressesResponse reply = Call(this._client.ClearVirtualAdapterIPAddressesAsync(request, deadline: DateTime.UtcNow.Add(CallTimeout)));
		return ToResult(reply.Result, out errorCode);
	}

	public bool AddRoute(string adapterName, string destination, string netmask, string gateway, out int errorCode)
	{
		var request = new AddRoutingRulesRequest { AdapterName = adapterName };
		request.Destinations.Add(destination);
		request.Masks.Add(netmask);
		request.Gateways.Add(gateway);
		AddRoutingRulesResponse reply = Call(this._client.AddRoutingRulesAsync(request, deadline: DateTime.UtcNow.Add(CallTimeout)));
		return ToResult(reply.Result, out errorCode);
	}

	public bool DeleteRoute(string adapterName, string destination, out int errorCode)
	{
		var request = new DeleteRoutingRulesRequest { AdapterName = adapterName };
		request.Destinations.Add(destination);
		DeleteRoutingRulesResponse reply = Call(this._client.DeleteRoutingRulesAsync(request, deadline: DateTime.UtcNow.Add(CallTimeout)));
		return ToResult(reply.Result, out errorCode);
	}

	private static T Call<T>(AsyncUnaryCall<T> call)
	{
		try
		{
			return call.ResponseAsync.GetAwaiter().GetResult();
		}
		catch (RpcException ex) when (ex.StatusCode == Grpc.Core.StatusCode.DeadlineExceeded)
		{
			throw new TimeoutException(ex.Status.Detail, ex);
		}
	}

	private static bool ToResult(ResultHolder.ResultValue result, out int errorCode)
	{
		switch (result)
		{
			case ResultHolder.ResultValue.Success:
				errorCode = 0;
				return true;
			case ResultHolder.ResultValue.AdapterNotFound:
				errorCode = ENODEV;
				return false;
			default:
				errorCode = EIO;
				return false;
		}
	}
}
