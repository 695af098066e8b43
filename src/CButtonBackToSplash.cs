/*
 * When the button on this object is pressed, loads the MainMenu level and switches the game state
 * to the main menu once loading completes.
 */
using UnityEngine;

public class CButtonBackToSplash : CEventListener 
{
	private CButton m_quitButton;

	void Start()
	{
		m_quitButton = GetComponent<CButton>();
		if (m_quitButton != null)
			m_quitButton.AddEventListener(this);
	}
	
	public override void HandleEvent(IEvent e)
	{
	   if (e is CButtonEvent)
	   {
			CWidget sender = e.GetSender();

			if (sender == m_quitButton)
			{
				e.Skip();

				var fut = CGameController.GetInstance().LoadLevel("MainMenu", false, true);

				// The callback inspects fut's response object, not its argument; an error object
				// is only logged and leaves the state unchanged.
				fut.OnCompletion = delegate(CAsyncResponse a)
				{
					if (fut.AsyncResponseObject is CAsyncErrorObject)
					{
						Debug.Log("erro");
						Debug.Log(fut.AsyncResponseObject);
					}
					else
					{
						CGameState.ChangeState<CMainMenuState>();
					}
				};
			}
		}
	}
}
