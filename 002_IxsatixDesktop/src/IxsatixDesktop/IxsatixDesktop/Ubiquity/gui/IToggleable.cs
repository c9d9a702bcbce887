/// <summary>
/// Exposes IsEnabled as a getter-style method with no arguments and a setter-style overload that
/// takes a boolean.
/// </summary>
internal interface IToggleable
{
	bool IsEnabled();

	void IsEnabled(bool value);
}
