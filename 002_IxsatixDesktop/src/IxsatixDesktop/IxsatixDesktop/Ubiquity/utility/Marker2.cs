/// <summary>
/// Holds an integer Kind, a Text string and an integer Level.
/// </summary>
[InternalUse]
internal struct Marker2
{
	[Order(0)]
	public int Kind;

	[Order(1)]
	public string Text;

	[Order(2)]
	public int Level;
}
