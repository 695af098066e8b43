/*
 * Listens for new-index events and sets the bar to the index divided by four, so index 2 fills it
 * to 0.5.
 */
using UnityEngine;

public class CDMHandicapController : CEventListener
{
    public CBar m_bar;

    public override void HandleEvent(IEvent e)
    {
        var newIndex = e as CEventNewIndex;
        if (newIndex != null)
        {
            m_bar.Value = newIndex.GetIndex() / 4f;
        }
    }
}
