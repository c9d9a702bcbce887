/*
 * Holds a bindable list of interface statistics and two column widths that are fixed at
 * construction. It notifies listeners through PropertyChanged when the whole list is replaced.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
// ReSharper disable All

#pragma warning disable
internal sealed partial class AddressMapModel : INotifyPropertyChanged
{
    private Dictionary<string, Tuple<int, int, int, string, string>> FilterIndices = new Dictionary<string, Tuple<int, int, int, string, string>>();
    private int _AddressColumnWidth;
    private int _ProtocolColumnWidth;
    private ObservableCollection<InterfaceStatistics> _AddressMap = new ObservableCollection<InterfaceStatistics>();

    /// <summary>
    /// The widths are stored exactly as given, with no range check.
    /// </summary>
    public AddressMapModel(int iAddressWidth, int iProtocolWidth)
    {
        _AddressColumnWidth = iAddressWidth;
        _ProtocolColumnWidth = iProtocolWidth;
    }

    public ObservableCollection<InterfaceStatistics> AddressMapList
    {
        get { return _AddressMap; }
        // Replacing the collection raises a change for AddressMapList. Adding or removing items
        // raises only the collection's own change events.
        set
        {
            _AddressMap = value;
            RaisePropertyChanged("AddressMapList");
        }
    }
    // ReSharper disable once MemberCanBePrivate.Global
    public event PropertyChangedEventHandler PropertyChanged;
}
#pragma warning restore
