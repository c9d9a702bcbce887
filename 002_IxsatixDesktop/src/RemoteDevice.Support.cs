using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;

internal sealed partial class RemoteDevice
{
    private void OnPropertyChanged(params string[] propertyNames)
    {
        foreach (string propertyName in propertyNames)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    private bool HasConnectFlag(ConnectFlags flag) => (ProtocolFlags & (uint)flag) == (uint)flag;

    private bool SupportsDesktop() => !IsContainerRuntime;

    private bool SupportsFileTransfer() => !IsMobileRuntime;

    private bool SupportsProcesses() => !IsMobileRuntime && !IsContainerRuntime;

    private bool SupportsVpn() => TAP != 0 || !string.IsNullOrEmpty(PrivateBridgeIP);

    private static string JoinAddresses(params IEnumerable<AddressPair>[] addressLists)
    {
        return string.Join(";", addressLists.SelectMany(list => list).Select(address => address.ToString()));
    }

    private partial struct AddressPair
    {
        private void SetPrimary(string value) => primary = value;

        private readonly string GetPrimary() => primary;

        private void SetSecondary(string value) => secondary = value;

        private readonly string GetSecondary() => secondary;

        private static bool IsValidAddress(string address) => IPAddress.TryParse(address, out _);

        public static List<AddressPair> ParseAll(string addresses)
        {
            return (addresses ?? string.Empty)
                .Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => new AddressPair(entry))
                .Where(address => !string.IsNullOrEmpty(address.GetPrimary()))
                .ToList();
        }

        public static List<AddressPair> Exclude(List<AddressPair> addresses, List<AddressPair> excluded)
        {
            return addresses.Where(address => !excluded.Contains(address)).ToList();
        }
    }

    internal sealed partial class DesktopSession
    {
        private void Apply(SortKey key)
        {
            SessionID = key.SessionId;
            SessionName = key.SessionName;
            Username = key.Username;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
