/// <summary>
/// The policies a session client applies to the payloads it exchanges.
/// </summary>
internal interface IPolicyService
{
}
