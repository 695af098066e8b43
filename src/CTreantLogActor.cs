/*
 * Log actor with random weak spots: the owner hides all spots on creation, SetWeakSpotsCount shows
 * a random subset and tracks it, and after Activate the log ends its movement and destroys itself
 * once every tracked spot is gone. Visibility goes through buffered RPCs so every client,
 * including later joiners, sees the same spots.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantLogActor")]
public class CTreantLogActor : CActor
{
    public CTreantLogActorWeekSpotActor[]   m_weakSpotActors;
    
    private List<GameObject>                m_activeWeakSpots = new List<GameObject>();
    private bool                            m_active;
    
    protected override void Awake()
    {
        base.Awake();

        if (!CNetwork.IsMine(this))
            return;

        for (int i = 0; i < m_weakSpotActors.Length; i++)
        {
            CNetwork.Call("RPCToogleWeakPoints", this, RPCMode.AllBuffered, i, false);
        }
    }

    private void Update()
    {
        if (!CNetwork.IsMine(this))
            return;

        if (!m_active)
            return;

        // An empty list counts as all dead, so activating a log with no shown spots destroys it on
        // the next owner update.
        bool allWeakSpotsDead = true;
        for (int i = 0; i < m_activeWeakSpots.Count; i++)
        {
            if (m_activeWeakSpots[i] != null)
            {
                allWeakSpotsDead = false;
                break;
            }
        }

        if (allWeakSpotsDead)
        {
            TriggerEvent(EEvents.STRAIGHT_LINE_MOVE_END);
            CNetwork.Destroy(gameObject);
        }
    }

    public void SetWeakSpotsCount(int count)
    {
        if (!CNetwork.IsMine(this))
            return;

        int[] whichSpots = CCriticalMath.BasicPermutation(m_weakSpotActors.Length);
        // The count is clamped to the number of spots; for example, a request for 5 on a 3-spot
        // log shows all 3.
        count = Mathf.Min(count, m_weakSpotActors.Length);

        for (int i = 0; i < count; i++)
        {
            CNetwork.Call("RPCToogleWeakPoints", this, RPCMode.AllBuffered, whichSpots[i], true);
            m_activeWeakSpots.Add(m_weakSpotActors[whichSpots[i]].gameObject);
        }
    }
    
    public void Activate()
    {
        m_active = true;
    }
    
    [CriticalRPC]
    protected void RPCToogleWeakPoints(int index, bool val)
    {
        m_weakSpotActors[index].gameObject.SetActiveRecursively(val);
    }
}
