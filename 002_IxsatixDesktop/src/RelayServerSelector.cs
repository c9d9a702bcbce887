/// <summary>
/// The relay through which a session's device traffic passes.
/// </summary>
internal sealed class RelayServerSelector
{
	private readonly RemoteDeviceSession session;
	private readonly ClientModel model;

	public RelayServerSelector(RemoteDeviceSession session, ClientModel model)
	{
		this.session = session;
		this.model = model;
	}

	/// <summary>Selects the server of the model as the session's relay once the device is connected.</summary>
	public void Activate()
	{
		session.SelectedRelayServerAddress = model.ServerAddress;
	}
}
