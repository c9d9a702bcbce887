/// <summary>
/// Picks the value folder entries are sorted by.
/// </summary>
internal delegate IComparable SortKeySelector(FolderItem record);
