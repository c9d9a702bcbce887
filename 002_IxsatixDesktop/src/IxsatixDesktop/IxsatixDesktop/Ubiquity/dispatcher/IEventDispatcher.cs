/// <summary>
/// Declares one Dispatch method that takes a sender object and ResultEventArgs, the usual
/// event-handler shape.
/// </summary>
internal interface IEventDispatcher
{
	void Dispatch(object sender, ResultEventArgs e);
}
