using System.Collections.Generic;

internal sealed partial class SortKeyComparer
{
    /// <summary>Folders first, then by the selected key, ascending for a positive order, descending for a negative one.</summary>
    public int Compare(FolderItem x, FolderItem y)
    {
        if (x.IsDirectory() != y.IsDirectory())
        {
            return x.IsDirectory() ? -1 : 1;
        }
        return sortOrder * Comparer<IComparable>.Default.Compare(keySelector(x), keySelector(y));
    }
}
