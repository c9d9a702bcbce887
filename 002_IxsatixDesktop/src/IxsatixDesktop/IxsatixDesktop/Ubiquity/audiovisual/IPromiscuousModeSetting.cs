internal interface IReadinessProbe
{
	bool IsReady();
}
