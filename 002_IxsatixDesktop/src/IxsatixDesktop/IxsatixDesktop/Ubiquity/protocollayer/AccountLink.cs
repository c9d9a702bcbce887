/// <summary>
/// Links an integer Id to an AccountInfo Account.
/// </summary>
[InternalUse]
internal struct AccountLink
{
	[Order(0)]
	public int Id;

	[Order(1)]
	public AccountInfo Account;
}
