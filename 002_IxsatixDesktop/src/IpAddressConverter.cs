using System.Net;

internal static class IpAddressConverter
{
	/// <summary>An IPv4 address as a number, first byte highest.</summary>
	public static uint IpToUInt(string address)
	{
		byte[] bytes = IPAddress.Parse(address).GetAddressBytes();
		return ((uint)bytes[0] << 24) | ((uint)bytes[1] << 16) | ((uint)bytes[2] << 8) | bytes[3];
	}
}
