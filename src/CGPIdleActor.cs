/*
 * Keeps an actor idle by answering NO to attack, walk, turn, cast and move until a player comes
 * within m_idleDistance, optionally only with no wall in between. It then lifts those rules on
 * every peer through a buffered RPC. Only the owning peer checks distances, and m_done ends both
 * the checks and further release calls.
 */
using UnityEngine;

public class CGPIdleActor : CActorComponent
{
    public float m_idleDistance;
    public bool m_rayCheck;

    private bool m_done = false;

    private void Awake()
    {
        if(m_done)
        {
            return;
        }
        // Each AddRule here has a matching RemoveRule in CGPIdleActor_Release, including the
        // repeated WALK entry.
        Actor.AddRule(ERules.ATTACK, Dont);
        Actor.AddRule(ERules.WALK, Dont);
        Actor.AddRule(ERules.TURN, Dont);
        Actor.AddRule(ERules.CAST, Dont);
        Actor.AddRule(ERules.MOVE, Dont);
        Actor.AddRule(ERules.WALK, Dont);
    }

    private void Update()
    {
        if(!CNetwork.IsMine(this.gameObject) || m_done)
        {
            return;
        }
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        foreach (Collider c in players)
        {
            if (m_rayCheck)
            {
                RaycastHit hit;
                Vector3 dif = c.transform.position - this.transform.position;
                // The boolean result is ignored. When nothing on the wall layers is hit, hit keeps
                // its default value with point Vector3.zero, and the next line treats that as a
                // clear line of sight.
                Physics.Raycast(this.transform.position, dif.normalized, out hit, dif.magnitude, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
                if(hit.point == Vector3.zero && dif.magnitude < m_idleDistance && !IsDone())
                {
                    // AllBuffered also delivers the release to peers that connect later.
                    CNetwork.Call("CGPIdleActor_Release", this, RPCMode.AllBuffered);
                }
            }
            else
            {
                if(Vector3.Distance(this.transform.position, c.transform.position) < m_idleDistance && !IsDone())
                {
                    CNetwork.Call("CGPIdleActor_Release", this, RPCMode.AllBuffered);
                }
            }
            
        }
    }

    [CriticalRPC]
    protected void CGPIdleActor_Release()
    {
        Actor.RemoveRule(ERules.ATTACK, Dont);
        Actor.RemoveRule(ERules.WALK, Dont);
        Actor.RemoveRule(ERules.TURN, Dont);
        Actor.RemoveRule(ERules.CAST, Dont);
        Actor.RemoveRule(ERules.MOVE, Dont);
        Actor.RemoveRule(ERules.WALK, Dont);
        m_done = true;
    }

    public void ForceRelease()
    {
        if (!IsDone())
        {
            CNetwork.Call("CGPIdleActor_Release", this, RPCMode.AllBuffered);
        }
    }

    public bool IsDone()
    {
        return m_done;
    }

    /// <summary>
    /// Rule callback that answers NO for every rule it is bound to.
    /// </summary>
    private ERulesReturn Dont(ERules rule)
    {
        return ERulesReturn.NO;
    }
}
