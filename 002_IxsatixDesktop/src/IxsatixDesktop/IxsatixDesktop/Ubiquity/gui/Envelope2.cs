/// <summary>
/// Wraps a single BodyPayload Body at Order position 0.
/// </summary>
[InternalUse]
internal struct Envelope2
{
	[Order(0)]
	public BodyPayload Body;
}
