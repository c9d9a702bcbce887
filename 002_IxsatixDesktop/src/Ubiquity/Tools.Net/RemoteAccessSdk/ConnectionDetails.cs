/// <summary>
/// Settings of a connection.
/// </summary>
internal sealed class ConnectionDetails
{
	public string Address;
	public int Port;
	public int RoundTrip;
	public int RetryCount;
	public int Mtu;
}
