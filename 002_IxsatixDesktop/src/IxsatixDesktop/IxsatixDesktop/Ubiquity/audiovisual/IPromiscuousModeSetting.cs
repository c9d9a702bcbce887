internal interface IPromiscuousModeSetting
{
	bool UsePromiscuousMode();
}
