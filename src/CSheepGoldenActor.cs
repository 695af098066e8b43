/*
 * Spends one party ticket each time it is hit. While held it is neutral; once thrown it joins the
 * ENEMY_TARGETS faction.
 */
using UnityEngine;

public class CSheepGoldenActor : CSheepActor 
{
    protected override void Awake()
    {
        base.Awake();
        RegisterCallback(EEvents.ON_ANY_HIT, OnHit);
    }

    private void OnHit(EEvents id, object data)
    {
        CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 1);
    }

    public override void GetGrabbed(CActor p_grabber)
    {
        base.GetGrabbed(p_grabber);
        SetFaction(CFactions.GetInstance().GetFaction(EFactions.NEUTRAL));
    }

    public override void GetThrown(CActor source, float throwForce)
    {
        base.GetThrown(source, throwForce);
        SetFaction(CFactions.GetInstance().GetFaction(EFactions.ENEMY_TARGETS));
    }
}
