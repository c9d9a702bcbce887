using System.Collections.Generic;

/// <summary>
/// The answer to a VPN connect request.
/// </summary>
internal abstract record VpnConnectResponse
{
	internal sealed record Connected : VpnConnectResponse
	{
		private readonly IReadOnlyList<AddressPair> _addresses;

		public Connected(IReadOnlyList<AddressPair> addresses)
		{
			_addresses = addresses;
		}

		public IReadOnlyList<AddressPair> GetCidrAddresses()
		{
			return _addresses;
		}
	}

	internal sealed record Refused : VpnConnectResponse
	{
		private readonly ErrorCode2 _error;

		public Refused(ErrorCode2 error)
		{
			_error = error;
		}

		public ErrorCode2 GetError()
		{
			return _error;
		}
	}
}
