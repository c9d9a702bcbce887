internal sealed class ResultEventArgs : EventArgs
{
}
