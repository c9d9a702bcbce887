using System.Collections.Generic;

/// <summary>
/// The answer to a VPN connect request.
/// </summary>
internal abstract record ValueObject2
{
	internal sealed record ListValue : ValueObject2
	{
		private readonly IReadOnlyList<AddressPair> _addresses;

		public ListValue(IReadOnlyList<AddressPair> addresses)
		{
			_addresses = addresses;
		}

		public IReadOnlyList<AddressPair> GetCidrAddresses()
		{
			return _addresses;
		}
	}

	internal sealed record ItemValue : ValueObject2
	{
		private readonly ErrorCode2 _error;

		public ItemValue(ErrorCode2 error)
		{
			_error = error;
		}

		public ErrorCode2 GetError()
		{
			return _error;
		}
	}
}
