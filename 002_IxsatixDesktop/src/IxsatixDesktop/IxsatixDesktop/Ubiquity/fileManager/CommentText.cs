/// <summary>
/// Wraps a single Comment string, which is null in a default instance.
/// </summary>
[InternalUse]
internal struct CommentText
{
	[Order(0)]
	public string Comment;
}
