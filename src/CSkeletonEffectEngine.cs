/*
 * Adds delayed sounds and a one-time mesh vanish to a skeleton enemy on hit, death, attack and
 * rogue backstab. Die and Backstab share m_vanished so the mesh vanishes only once. A backstab
 * schedules the vanish and marks it done, so a later death skips both the vanish and the death
 * sound.
 */
#pragma warning disable 109

using System;

using UnityEngine;
using Object = System.Object;


[CEffectSlot("OnStartAttack")]
public class CSkeletonEffectEngine : CEnemyBasicEffectEngine
{
    private CFxOffset m_minoPush;
    /// <summary>
    /// Set by whichever of Die or Backstab runs first, and guards VanishMesh and the death sound.
    /// </summary>
    private bool m_vanished = false;

    public float m_soundAttackDelay = 0.1f;
    public float m_soundHitTakenDelay = 0.1f;
    public float m_soundDeathDelay = 0.1f;
    public float m_soundSpecialAttackDelay = 0.1f;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(Backstab));
    }

    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound(m_soundHitTakenDelay, "Sounds/Enemies/Skeleton/HitTaken");
    }

    protected override void Die(EEvents p_id, object data)
    {
        base.Die(p_id, data);
        if (!m_vanished)
        {
            VanishMesh(true);
            m_vanished = true;
            PlaySound(m_soundDeathDelay, "Sounds/Enemies/Skeleton/Death");
        }
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
        // data must be a CRangedConditionalAttack. The cast is unchecked, and the start effect has
        // already played by this point.
        if (((CRangedConditionalAttack)data).IsMaximumLevel())
        {
            PlaySound(m_soundSpecialAttackDelay, "Sounds/Enemies/Skeleton/SpecialAttack");
        }
        else
        {
            PlaySound(m_soundAttackDelay, "Sounds/Enemies/Skeleton/Attack");
        }
        
    }

    private void Backstab(EEvents id, Object data)
    {
        if (!m_vanished)
        {
            m_vanished = true;
            // The vanish waits a fixed 7.0 delay, while m_vanished is set at once so Die won't
            // vanish the mesh earlier.
            CallAsync(7.0f, delegate()
            {
                VanishMesh(true);
            });
        }
    }
}
