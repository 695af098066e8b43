/*
 * Plays a mini beholder's attack effects and keeps one controllable ray effect, chosen by the ray
 * type in the begin event's data. The ray effect lasts until the ray end event or a full state
 * stop clears it. Melee attacks play the explosion slot, and every other attack uses the
 * start-attack slot.
 */
using UnityEngine;

[CEffectSlot("OnCurseRay")]
[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnTankExplosion")]
[CEffectSlot("OnAwesomeRay")]
public class CMiniBeholderEffectEngine : CEnemyBasicEffectEngine
{
    private CFxOffset m_ray;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_BEGIN, (EEvents id, object data) =>
        {
            // Data of neither ray type leaves the current ray effect untouched.
            if (data is CBeholderRayOfAwesome)
            {
                StopAndClear(ref m_ray);
                m_ray = CFxManager.GetInstance().PlayLink(this, "OnAwesomeRay", EFxControl.NetworkedWithControl);
            }
            else if (data is CBeholderRayOfCurse)
            {
                StopAndClear(ref m_ray);
                m_ray = CFxManager.GetInstance().PlayLink(this, "OnCurseRay", EFxControl.NetworkedWithControl);
            }
        });
        Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_END, (EEvents id, object data) =>
        {
            StopAndClear(ref m_ray);
        });
    }

    protected override void StopAllStates()
    {
        base.StopAllStates();
        // Ends a ray effect that is still running when all states are stopped.
        StopAndClear(ref m_ray);
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        if (data is CBeholderMeleeAttack)
        {
            CFxManager.GetInstance().PlayLink(this, "OnTankExplosion", EFxControl.Networked);
        }
        else
        {
            CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
        }
    }
}
