using System.ComponentModel;

internal sealed partial class AddressMapModel
{
    private void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
