/// <summary>
/// The user-interface features the host offers a session.
/// </summary>
internal interface IUIFeatures
{
}
