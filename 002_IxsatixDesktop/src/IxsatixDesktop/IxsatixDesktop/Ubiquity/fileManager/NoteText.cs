/// <summary>
/// Wraps a single Note string at Order position 0.
/// </summary>
[InternalUse]
internal struct NoteText
{
	[Order(0)]
	public string Note;
}
