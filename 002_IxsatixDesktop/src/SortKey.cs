/// <summary>
/// A desktop session of a device, as the device reports it.
/// </summary>
[InternalUse]
internal struct SortKey
{
	[Order(0)]
	public int SessionId;

	[Order(1)]
	public string SessionName;

	[Order(2)]
	public string Username;
}
