/// <summary>
/// Holds database settings: a ServerConfig Owner, Port, Timeout, Retries and Flags integers, and
/// Host, User, Password, Database and Schema strings.
/// </summary>
[InternalUse]
internal struct DatabaseSettings
{
	[Order(0)]
	public ServerConfig Owner;

	[Order(1)]
	public int Port;

	[Order(2)]
	public int Timeout;

	[Order(3)]
	public int Retries;

	[Order(4)]
	public int Flags;

	[Order(5)]
	public string Host;

	[Order(6)]
	public string User;

	[Order(7)]
	public string Password;

	[Order(8)]
	public string Database;

	[Order(9)]
	public string Schema;
}
