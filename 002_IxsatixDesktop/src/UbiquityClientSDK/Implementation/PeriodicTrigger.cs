/// <summary>
/// Triggers the keep-alive of a client model.
/// </summary>
internal sealed class PeriodicTrigger
{
}
