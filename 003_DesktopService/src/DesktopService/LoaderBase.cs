/// <summary>
/// Base of the VirtualAdapter service implementation.
/// </summary>
public abstract class LoaderBase<T> : VirtualAdapterGrpc.VirtualAdapterServiceBase
{
}
