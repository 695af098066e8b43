/*
 * Holds two effect engines for the rat's bomb. The bomb plays its explosion when it hits something
 * or ends its arc, and the poison area loops an acid sound while it exists.
 */
using UnityEngine;

[CEffectSlot("OnExplode")]
public class CNinjaBombEffectEngine :CBaseEffectEngine
{
    public override void Start()
    {
        base.Start();
        // Only the owning instance subscribes to these events.
        if (CNetwork.IsMine(this))
        {
            EventEngine.RegisterCallback(EEvents.INTERACTION_HIT, Spawn);
            EventEngine.RegisterCallback(EEvents.QUADRATIC_MOVEMENT_END, Spawn);
        }
    }

    public void Spawn(EEvents id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnExplode");
    }
}

public class CNinjaBombPoisonAreaEffectEngine:CBaseEffectEngine
{
    CFxOffset m_poisonLoop;
    public override void Start()
    {
        m_poisonLoop = PlaySound("Sounds/Enemies/NinjaRat/AcidLoop");
        // Flagged to stop with its parent; OnDestroy also stops it directly.
        m_poisonLoop.m_stopOnParentDestroy = true;
    }

    void OnDestroy()
    {
        m_poisonLoop.Stop();
    }
}
