/// <summary>
/// Groups an update state enum and an architecture enum that defines no values.
/// </summary>
internal sealed class UpdateCatalog
{
    public enum UpdateState
    {
        UpToDate,
        Available,
        Scheduled,
        Running,
        Failed,
        ManuallyUpdatable,
    }

    public enum CpuArchitecture
    {
    }
}
