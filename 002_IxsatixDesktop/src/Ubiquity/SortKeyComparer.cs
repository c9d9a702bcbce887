/*
 * Compares FolderItem values, holding a key selector and an integer sort order given at
 * construction.
 */
using System.Collections.Generic;

internal sealed partial class SortKeyComparer : IComparer<FolderItem>
{
    private SortKeySelector keySelector;

    private int sortOrder;

    public SortKeyComparer(SortKeySelector selector, int order)
    {
        keySelector = selector;
        sortOrder = order;
    }
}
