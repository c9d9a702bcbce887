using System.Collections.Generic;

internal sealed partial class SortKeyComparer : IComparer<LicenseRecord>
{
    private SortKeySelector keySelector;

    private int sortOrder;

    public SortKeyComparer(SortKeySelector selector, int order)
    {
        keySelector = selector;
        sortOrder = order;
    }
}
