/*
 * Dragon tail whip aimed behind the dragon. Use locks moving, walking, casting and turning, then
 * runs Begin: the tail area is faced backward and held inert for m_chargeTime, then swept with its
 * collider and interaction on for m_hitTime, then hidden. After m_endDelay the lock is released,
 * the boss brain is told and Cooling starts. Interrupt stops Begin and undoes the same state.
 * CanUse needs casting allowed and neither m_isOnCourse nor m_isCooling set.
 */
using System.Collections;
using UnityEngine;


//Current dragon's logic depends on properties and behaviour of this skill. 
//Handle with care

public class CDragonTailWhipTool : CBaseBrainTool, ICooldownTool {
    public GameObject m_tailArea;
    private CInteractOnCollison m_tailAreaInteract;
    public float m_behindAngle = 60;
    public float m_tailAngle = 40;
    public float m_range = 20;
    public float m_chargeTime;
    public float m_hitTime;
    public float m_endDelay;
    public float m_cooldown;
    
    private bool m_isOnCourse;
    private bool m_isCooling;
    private IRulesSemaphore m_sem;
    private bool m_sweeping;

    private float m_lastCooldownTime;

    void Awake() {
        m_sem = Actor.GetSemaphore(new ERules[]{ERules.MOVE, ERules.WALK, ERules.CAST, ERules.TURN});
        // The tool begins in cooldown, so the first whip waits m_cooldown after Awake.
        StartCoroutine(Cooling());
        m_tailAreaInteract = m_tailArea.GetComponentInChildren<CInteractOnCollison>();
        m_tailArea.gameObject.SetActiveRecursively(false);
    }

    void Update() {
        if(m_sweeping) {
            // The rate is 2 * m_tailAngle over m_hitTime degrees per second, so the sweep covers
            // -m_tailAngle to +m_tailAngle; 40 over 0.5 s turns 160 degrees per second.
            m_tailArea.transform.RotateAround(m_tailArea.transform.up, (2 * m_tailAngle / m_hitTime) * Mathf.Deg2Rad * Time.deltaTime);
        }
    }

    public override void Use() {
        // Started by name so that Interrupt can stop it with StopCoroutine.
        StartCoroutine("Begin");
        m_sem.Lock();
        m_isOnCourse = true;
    }

    IEnumerator Begin() {
        Actor.TriggerEvent(EEvents.DRAGON_BOSS_BACK_ATTACK_START);

        m_tailAreaInteract.ClearHitted();
        m_tailAreaInteract.enabled = false;

        m_tailArea.gameObject.SetActiveRecursively(true);
        m_tailArea.GetComponentInChildren<Collider>().enabled = false;
        
        // Turned back by m_tailAngle so the sweep starts at one edge of its arc.
        m_tailArea.transform.forward = -transform.forward;
        m_tailArea.transform.RotateAround(m_tailArea.transform.up, -m_tailAngle * Mathf.Deg2Rad);

        //Charge
        yield return new WaitForSeconds(m_chargeTime);

        m_sweeping = true;
        m_tailAreaInteract.enabled = true;
        m_tailArea.GetComponentInChildren<Collider>().enabled = true;

        Actor.TriggerEvent(EEvents.DRAGON_BOSS_BACK_ATTACK_HIT);

        //Hit
        yield return new WaitForSeconds(m_hitTime);

        //Delay
        m_sweeping = false;
        m_tailAreaInteract.enabled = false;
        m_tailArea.gameObject.SetActiveRecursively(false);
        yield return new WaitForSeconds(m_endDelay);

        m_sem.Unlock();

        m_isOnCourse = false;

        //Update attack sequence
        CDragonBossBrain dbb = GetComponent<CDragonBossBrain>();
        if(dbb) dbb.UpdateLastSkill();

        //Cooling down
        StartCoroutine("Cooling");
    }

    IEnumerator Cooling() {
        m_lastCooldownTime = Time.time;
        m_isCooling = true;
        yield return new WaitForSeconds(m_cooldown);
        m_isCooling = false;
    }

    public override void Interrupt() {
        if(!IsOnCourse()) return;

        CDragonBossBrain dbb = GetComponent<CDragonBossBrain>();
        if(dbb) dbb.UpdateLastSkill();

        StopCoroutine("Begin");
        m_sweeping = false;
        m_tailAreaInteract.enabled = false;
        m_tailArea.gameObject.SetActiveRecursively(false);
        StartCoroutine("Cooling");
        if(!m_sem.IsFree()) m_sem.Unlock();
        m_isOnCourse = false;
    }

    public override bool IsOnCourse() {
        return m_isOnCourse;
    }

    public void Reset() {
        StartCoroutine("Cooling");
    }

    public override bool CanUse() {
        if(!Actor.CanAnd(ERules.CAST)) return false;

        return !IsOnCourse() && !m_isCooling;
    }

    public void TurnBerserk() {
        // A shorter m_hitTime also speeds the sweep, since Update divides by it: 40 over 0.1 s is
        // 800 degrees per second.
        m_chargeTime = 0.75f;
        m_hitTime = 0.1f;
    }

    public float GetCooldown() {
        return m_cooldown;
    }

    CActor ICooldownTool.Actor {
        get { return Actor; }
    }

    public void SetCooldown(float newCooldown) {
        m_cooldown = newCooldown;    
    }

    public float GetCurrentTime() {
        if(!m_isOnCourse) {
            return 0;
        }
        // While a whip runs, this is the time since the previous cooldown began; otherwise it is
        // 0.
        return Time.time - m_lastCooldownTime;
    }

}
