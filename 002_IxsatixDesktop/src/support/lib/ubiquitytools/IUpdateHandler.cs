/// <summary>
/// Update settings of the host.
/// </summary>
internal interface IUpdateHandler
{
    bool IsTestMode { get; }
}
