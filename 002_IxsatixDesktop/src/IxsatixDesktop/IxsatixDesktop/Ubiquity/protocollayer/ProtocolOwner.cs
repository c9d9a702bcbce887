/// <summary>
/// Wraps a single OwnerHandle Owner at Order position 0.
/// </summary>
[InternalUse]
internal struct ProtocolOwner
{
	[Order(0)]
	public OwnerHandle Owner;
}
