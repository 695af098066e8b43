/*
 * Subscribes to the difficulty text list and marks its new-index events as skipped when they come
 * from that list.
 */
using UnityEngine;

public class CChangeGameDifficulty : CEventListener
{
	public CTextList m_dificultLister;

	private void Start()
	{
		m_dificultLister.AddEventListener(this);
	}

	public override void HandleEvent(IEvent e)
	{
		if (e is CEventNewIndex)
		{
			if (e.GetSender() == m_dificultLister)
			{
				e.Skip();
				CEventNewIndex ev = (CEventNewIndex)e;

			}
		}
	}
}
