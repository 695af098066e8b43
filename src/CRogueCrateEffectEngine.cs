/*
 * Each pickup hides one random flask. The owner plays the consumed effect and sends a buffered RPC
 * to all, and each receiver removes a flask from its own list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

[CEffectSlot("OnBottleConsumed")]
public class CRogueCrateEffectEngine : CBaseEffectEngine
{
    public Renderer[] m_flasks;

    /// <summary>
    /// Working copy of m_flasks that shrinks as flasks are hidden, leaving the inspector array
    /// intact.
    /// </summary>
    List<Renderer> m_flaskList = new List<Renderer>();

    public override void Awake()
    {
        base.Awake();

        if (CNetwork.IsMine(gameObject))
        {
            Actor.RegisterCallback(EEvents.CRATE_PICK_UP, OnCratePickUp);
        }

        m_flaskList.AddRange(m_flasks);
    }

    private void OnCratePickUp(EEvents id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnBottleConsumed");
        
        CNetwork.Call("FinishBootle", this, RPCMode.AllBuffered);
    }

    [CriticalRPC]
    protected void FinishBootle()
    {
        // Integer Random.Range excludes the upper bound, so with three flasks left position is 0,
        // 1 or 2.
        int position = UnityEngine.Random.Range(0, m_flaskList.Count);
        m_flaskList[position].gameObject.SetActiveRecursively(false);
        m_flaskList.RemoveAt( position );
    }
}
