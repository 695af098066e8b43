/*
 * Dragon wing attack. Use locks casting and runs Begin, which raises the start event, waits
 * m_chargeTime, activates the area's interaction, raises the end event, releases the lock and
 * starts Cooling. CanUse needs attacking allowed, no cooldown or attack in course, an active
 * breath with enough time left, a living actor inside the area, and a passing random roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Current dragon's logic depends on properties and behaviour of this skill. 
//Handle with care

public class CDragonWingAttack : CBaseBrainTool {

    public GameObject m_area;
    public float m_chance;
    public float m_chargeTime;
    public float m_cooldown;

    private bool m_isOnCourse;
    private bool m_isCooling;

    private IRulesSemaphore m_sem;
    
    void Awake() {
        m_sem = Actor.GetSemaphore(new ERules[]{ERules.CAST});
    }

    public override void Use() {
        StartCoroutine(Begin());
        m_sem.Lock();
        m_isOnCourse = true;
    }

    IEnumerator Begin() {

        Actor.TriggerEvent(EEvents.DRAGON_BOSS_WING_ATTACK_START);

        //Charge
        yield return new WaitForSeconds(m_chargeTime);

        //Hit
        m_area.GetComponent<CActivateInteraction>().Activate();

        Actor.TriggerEvent(EEvents.DRAGON_BOSS_WING_ATTACK_END);

        m_isOnCourse = false;

        m_sem.Unlock();

        //Cooling down
        StartCoroutine(Cooling());

    }

    IEnumerator Cooling() {
        m_isCooling = true;
        yield return new WaitForSeconds(m_cooldown);
        m_isCooling = false;
    }

    public override void Interrupt() {
        StartCoroutine(Cooling());
    }

    public override bool IsOnCourse() {
        return m_isOnCourse;
    }

    public override bool CanUse() {
        if(!Actor.CanAnd(ERules.ATTACK)) return false;

        //Is cooling
        if(m_isCooling || m_isOnCourse) {
            return false;
        }

        // Breath must outlast the charge by half again: a 1 s charge needs 1.5 s of breath left.
        if(!GetComponent<CDragonBreathTool>().IsBreathing() 
            || GetComponent<CDragonBreathTool>().GetBreathTimeLeft() < m_chargeTime * 1.5f) {
            return false;
        }

        GameObject[] whowsInside = m_area.GetComponent<CInsideColliderCheck>().GetWhowsInside().ToArray();
        Collider[] aliveActors = CGameplayUtilities.GetAliveActors((IList<GameObject>)whowsInside);

        if(aliveActors.Length > 0) {
            // Random.value lies in 0 to 1, so an m_chance of 0.3 passes about 30% of calls, and
            // each call rolls again.
            if(Random.value <= m_chance) {
                return true;
            }
        }
        return false;
    }

    public void TurnBerserk() {
        m_chargeTime = 0.8f;
    }
}
