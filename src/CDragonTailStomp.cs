/*
 * Tail stomp cooldown skill. Use raises the start event. Deploy activates the area's interaction,
 * updates any dragon boss brain's last skill and raises the ground-hit event. Casting must be
 * allowed.
 */
using UnityEngine;


public class CDragonTailStomp : CCooldownSkill2 {
    public GameObject m_area;

    protected override void OnUse() {
        base.OnUse();
        Actor.TriggerEvent(EEvents.DRAGON_BOSS_TAIL_STOMP_START);
    }

    protected override void OnDeploy() {
        base.OnDeploy();

        m_area.GetComponent<CActivateInteraction>().Activate();

        CDragonBossBrain brain = GetComponent<CDragonBossBrain>();
        if(brain) brain.UpdateLastSkill();

        Actor.TriggerEvent(EEvents.DRAGON_BOSS_TAIL_STOMP_GROUND_HIT);
    }

    public override bool CanUse() {
        if(! Actor.CanAnd(ERules.CAST)) return false;
        return base.CanUse();
    }

    public void TurnBerserk() {
    
    }
}
