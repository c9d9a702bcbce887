/// <summary>
/// An immutable folder-listing entry set through init-only properties, with Protobuf timestamps; an
/// empty placeholder class follows.
/// </summary>
internal sealed record FolderContentItem
{
    public string Name { get; init; }

    public bool IsFolder { get; init; }

    public long Size { get; init; }

    public Google.Protobuf.WellKnownTypes.Timestamp CreationTimeUTC { get; init; }

    public Google.Protobuf.WellKnownTypes.Timestamp LastWriteTimeUTC { get; init; }
}



internal sealed class EmptyPlaceholder
{

}
