/*
 * Wraps a VPN client as IVpn and turns its connect and disconnect replies into result objects
 * instead of exceptions. The constructor connects a Unix domain socket at the branded path and
 * uses it to build the helper connection for the client options. Each connect call sets the
 * address mode on the client before it sends the request. A Connected reply becomes Succeeded with
 * its CIDR addresses converted, a Refused reply becomes an error result, and a TimeoutException
 * becomes TimeoutError.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using RemoteAccessSdk;
using RemoteAccessSdk.Results;

/// <inheritdoc />
internal sealed class VpnConnection : IVpn
{
	private readonly IVpnClient _vpnClient;
	private readonly string _domainSocketPath;

	/// <summary>
	/// Constructor.
	/// </summary>
	public VpnConnection(IStream service)
	{
		this._domainSocketPath = BrandingResources.AppResources.UnixDomainSocketPath;

		var client = new UnixDomainSocketsConnectionFactory();
		// The socket connects first, and its handler is then passed into the helper protocol
		// connection below.
		client.ConnectTo(this._domainSocketPath);

		var options = new ConfigHandler();
		options.InitFromSessionConnection(false);
		options.InitFromHelperConnection(ProtocolFactory.CreateConnection(client.ToGrpcHandler(), NullLoggerFactory.Instance));
		service.CreateClient().Configure(options);
		this._vpnClient = service.CreateClient();
	}

	/// <inheritdoc />
	public async Task<ConnectVpnResult> ConnectAsync()
	{
		try
		{
			this._vpnClient.SetConnectionMode(VpnAddressMode.Default);
			var responseMessage = await this._vpnClient.ConnectRequestAsync();
			switch (responseMessage)
			{
				case VpnConnectResponse.Connected r:
				{
					return new ConnectVpnResult.Succeeded(r.GetCidrAddresses().Select(c => c.ToAddressAndMask()).ToArray());
				}
				case VpnConnectResponse.Refused errorResponse:
				{
					// Only three error codes get their own result type; any other code becomes a
					// GenericError whose message includes the code.
					return errorResponse.GetError() switch
					{
						ErrorCode2.ServiceUnreachable => new ConnectVpnResult.UnreachableService(),
						ErrorCode2.SetVirtualAdapterIPError =>
							new ConnectVpnResult.SetVirtualEthernetAdapterIPError(),
						ErrorCode2.VirtualAdapterNotInstalled =>
							new ConnectVpnResult.VirtualEthernetAdapterNotInstalled(),
						_ => new ConnectVpnResult.GenericError($"VPN connect returned {errorResponse.GetError()}")
					};
				}
				default:
				{
					// Reached only when the reply is neither Connected nor Refused.
					throw new UnreachableException();
				}
			}
		}
		catch (TimeoutException)
		{
			return new ConnectVpnResult.TimeoutError();
		}
	}

	/// <inheritdoc />
	public async Task<ConnectVpnResult> ConnectAsync(
		IReadOnlyCollection<AddressAndMask> addressesToAdd)
	{
		try
		{
			this._vpnClient.SetConnectionMode(VpnAddressMode.WithRoutes);
			// Each AddressAndMask is converted to an address pair; an empty collection gives an
			// empty array.
			this._vpnClient.SetAddresses(addressesToAdd.Select(c => c.ToAddressPair()).ToArray());
			var responseMessage = await this._vpnClient.ConnectRequestAsync();
			switch (responseMessage)
			{
				case VpnConnectResponse.Connected r:
				{
					return new ConnectVpnResult.Succeeded(r.GetCidrAddresses().Select(c => c.ToAddressAndMask()).ToArray());
				}
				case VpnConnectResponse.Refused errorResponse:
				{
					// Unlike the default-mode overload, only ServiceUnreachable gets its own
					// result here, so adapter errors fall into GenericError.
					return errorResponse.GetError() switch
					{
						ErrorCode2.ServiceUnreachable => new ConnectVpnResult.UnreachableService(),
						_ => new ConnectVpnResult.GenericError($"VPN connect returned {errorResponse.GetError()}")
					};
				}
				default:
				{
					throw new UnreachableException();
				}
			}
		}
		catch (TimeoutException)
		{
			return new ConnectVpnResult.TimeoutError();
		}
	}

	/// <inheritdoc />
	public async Task<DisconnectVpnResult> DisconnectAsync()
	{
		try
		{
			await this._vpnClient.DisconnectRequestAsync();
			return new DisconnectVpnResult.Succeeded();
		}
		catch (TimeoutException)
		{
			// Only timeouts are returned as a result; other exceptions still propagate to the
			// caller.
			return new DisconnectVpnResult.TimeoutError();
		}
	}

	/// <inheritdoc />
	public bool IsConnected => this._vpnClient.IsInitialized();
}
