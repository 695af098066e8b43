/*
 * Each frame, shows the profile of the game seat numbered Id in every profile ticket found under
 * its widget.
 */
using UnityEngine;

internal class CPartyProfileEntry : CBaseWidgetComponent<CWidget>
{
    private int m_id;

    public int Id
    {
        get { return m_id; }
        set { m_id = value; }
    }

    public void Update()
    {
        CGameSeat seat = CGameController.GetInstance().GetGameSit(m_id);
        Widget.ExecuteOn<CProfileTicketInstantiator>((pti) =>
        {
            pti.SetProfile(seat.Profile);
        });
    }
}
