/// <summary>
/// Bundles connection settings: a ProfileSettings2 Profile, RetryCount, TimeoutSeconds, BufferSize,
/// MaxLength, Flags and Mode integers, HostName, UserName, Password, Domain, Server, Path, Token
/// and Comment strings, and a Key byte array, ordered 0 to 15.
/// </summary>
[InternalUse]
internal struct ConnectionOptions
{
	[Order(0)]
	public ProfileSettings2 Profile;

	[Order(1)]
	public int RetryCount;

	[Order(2)]
	public int TimeoutSeconds;

	[Order(3)]
	public int BufferSize;

	[Order(4)]
	public int MaxLength;

	[Order(5)]
	public int Flags;

	[Order(6)]
	public string HostName;

	[Order(7)]
	public string UserName;

	[Order(8)]
	public string Password;

	[Order(9)]
	public string Domain;

	[Order(10)]
	public string Server;

	[Order(11)]
	public string Path;

	[Order(12)]
	public string Token;

	[Order(13)]
	public byte[] Key;

	[Order(14)]
	public int Mode;

	[Order(15)]
	public string Comment;
}
