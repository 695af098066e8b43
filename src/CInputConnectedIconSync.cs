/// <summary>
/// Each frame, turns on the "btnDisconnected"-tagged widgets while the input at m_inputIndex is
/// disconnected, and turns them off while it is connected.
/// </summary>
public class CInputConnectedIconSync : CBaseWidgetComponent<CWidget>
{
	public CInputConnectedIconSync()
	{
	}

	private void Update()
	{
		IInput input = CInputController.GetInstance().GetAllInputs()[this.m_inputIndex];
		this.Widget.ExecuteOnTagged<CWidget>("btnDisconnected", delegate(CWidget w)
		{
			w.SetActivity(!input.IsConnected);
		});
	}

	public int m_inputIndex;
}
