/// <summary>
/// Wraps one string whose only field is named Remark2.
/// </summary>
[InternalUse]
internal struct Remark
{
	[Order(0)]
	public string Remark2;
}
