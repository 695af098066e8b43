/*
 * A frontal shield with a life value. It blocks origins in front of the actor while life is above
 * zero. Breaking it locks MOVE, ATTACK and CAST, tells all peers its life is zero, and then runs a
 * timed break and weapon-draw sequence before unlocking.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class CGPShield : CActorComponent 
{
    public int m_shieldLife = 6 * 24;
    public int m_shieldBreakEndFrame;
    public int m_weaponDrawEndFrame;
    private IRulesSemaphore m_semaphore;

    private void Awake()
    {
        m_semaphore = Actor.GetRules().GetSemaphore(ERules.MOVE, ERules.ATTACK, ERules.CAST);
    }

    public virtual bool IsShielded()
    {
        return m_shieldLife > 0;
    }

    public virtual bool IsShieldProtected(Vector3 origin)
    {
        if (IsShielded())
        {
            Vector3 dif = origin - transform.position;
            Vector3 forward = transform.forward;
            // An angle under 90 degrees between the direction to the origin and the actor's
            // forward puts the origin in the front half.
            return CLinearAlgebra.PlanifiedAngle(dif, forward) < 90f;
        }
        return false;
    }

    public virtual void BreakShield(CActor source, Vector3 origin)
    {
        m_shieldLife = 0;
        m_semaphore.Lock();
        // Buffered, so peers that connect later also see the shield as broken.
        CNetwork.Call("RPCSetShieldLife", this, RPCMode.AllBuffered, 0);
        Actor.TriggerEvent(EEvents.ON_SHIELD_BREAKED);
        // The break animation length is converted from frames to seconds by dividing by 24. The
        // weapon-draw coroutine starts and the weapon-draw delay begins together, so the
        // coroutine's stun wait does not postpone the unlock.
        CallAsync(m_shieldBreakEndFrame / 24f, delegate
        {
            // Fiz isso por causa de um comportamento esquisito do invoke.
            StartCoroutine(WeaponDraw());
            CallAsync(m_weaponDrawEndFrame / 24f, delegate
            {
                m_semaphore.Unlock();
                Actor.TriggerEvent(EEvents.ON_SHIELD_BREAKED_END);
            });
        });
    }

    /// <summary>
    /// Checks every 0.1 seconds until no stun status remains, then raises the weapon-draw event.
    /// </summary>
    private IEnumerator WeaponDraw()
    {
        // Wait until unstunned.
        while (Actor.HasStatus<CStunnedStatus>())
        {
            yield return new WaitForSeconds(0.1f);
        }

        // Draw weapon.
        Actor.TriggerEvent(EEvents.IMP_TANK_WEAPON_DRAW);
    }

    public virtual int GetShieldLife()
    {
        return m_shieldLife;
    }

    [CriticalRPC]
    public void RPCSetShieldLife(int val)
    {
        m_shieldLife = val;
    }

    /// <summary>
    /// Zero or less runs the full break sequence with a null source. RPCSetShieldLife, by contrast,
    /// only stores the value.
    /// </summary>
    public virtual void SetShieldLife(int val)
    {
        m_shieldLife = val;
        if(m_shieldLife <= 0)
        {
            BreakShield(null, Vector3.zero);
        }
    }
}
