/// <summary>
/// Public fields linking a RemoteDevice origin to an IStream target.
/// </summary>
internal sealed class RoutePair
{
    public RemoteDevice origin;
    public IStream target;
}
