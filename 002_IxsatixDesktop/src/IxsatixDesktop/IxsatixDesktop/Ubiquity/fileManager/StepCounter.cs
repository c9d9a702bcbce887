/// <summary>
/// Wraps a single integer Step, which is zero when default-constructed.
/// </summary>
[InternalUse]
internal struct StepCounter
{
	[Order(0)]
	public int Step;
}
