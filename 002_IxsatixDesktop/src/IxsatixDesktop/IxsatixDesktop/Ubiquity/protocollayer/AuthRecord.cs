/// <summary>
/// Groups authentication data: Salt and Hash byte arrays, Username, Host, Domain and Realm strings,
/// Iterations, IsEncrypted and IsVerified flags, and a PermissionFlags Credential.
/// </summary>
[InternalUse]
internal struct AuthRecord
{
	[Order(0)]
	public byte[] Salt;

	[Order(1)]
	public string Username;

	[Order(2)]
	public string Host;

	[Order(3)]
	public byte[] Hash;

	[Order(4)]
	public string Domain;

	[Order(5)]
	public string Realm;

	[Order(6)]
	public bool IsEncrypted;

	[Order(7)]
	public int Iterations;

	[Order(8)]
	public bool IsVerified;

	[Order(9)]
	public PermissionFlags Credential;
}
