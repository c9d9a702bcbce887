/// <summary>
/// Runs the callbacks of a host without a user-interface thread: at once, on the caller's thread.
/// </summary>
internal sealed partial class InlineWatcher
{
    public void Watch(System.Action callback)
    {
        callback();
    }
}
