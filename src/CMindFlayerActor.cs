/*
 * Mind flayer mini-boss that keeps a global skill cooldown flag for other code to query.
 * Skill-start and attack-start events set m_onCooldown, and end or interrupt events schedule it to
 * clear after m_globalCooldown, replacing any pending clear. Shield skill events are ignored, and
 * when a commander fragment is attached none of these handlers change the flag. On death it
 * interrupts its ray skill and its attack.
 */
using UnityEngine;


public class CMindFlayerActor : CMiniBossActor
{
    public float m_globalCooldown = 3.0f;

    CSkillMindFlayerRay m_skillTimeStop;
    CMindFlayerAttack m_mindFlayerAttack;
    bool m_onCooldown = false;

    CCriticalComponent.CAsyncOpBundle m_bundle;

    public void Start()
    {
        base.Start();
        m_skillTimeStop = GetComponent<CSkillMindFlayerRay>();
        m_mindFlayerAttack = GetComponent<CMindFlayerAttack>();
        RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(Death));
        RegisterCallback(EEvents.START_MIND_FLAYER_ATTACK, new DActorSystemEvent(GlobalSkillCooldownStart2));
        RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(GlobalSkillCooldownEnd));
        RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(GlobalSkillCooldownStart));
        RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, new DActorSystemEvent(GlobalSkillCooldownEnd));
        RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, new DActorSystemEvent(GlobalSkillCooldownEnd));

        m_onCooldown = false;
    }

    void Death(EEvents id, object data)
    {
        if (m_skillTimeStop)
        {
            m_skillTimeStop.Interrupt();
        }
        m_mindFlayerAttack.Interrupt();
    }

    void GlobalSkillCooldownStart(EEvents id, object data)
    {
        if (GetComponent<CDMCommanderFrag>())
        {
            return;
        }

        if (data is CSkillMindFlayerShield)
        {
            return;
        }

        m_onCooldown = true;
    }

    /// <summary>
    /// Unlike GlobalSkillCooldownStart, this handler does not exclude the shield skill.
    /// </summary>
    void GlobalSkillCooldownStart2(EEvents id, object data)
    {
        if (GetComponent<CDMCommanderFrag>())
        {
            return;
        }
        m_onCooldown = true;
    }

    void GlobalSkillCooldownEnd(EEvents id, object data)
    {
        if (GetComponent<CDMCommanderFrag>())
        {
            return;
        }


        if (data is CSkillMindFlayerShield)
        {
            return;
        }

        // The flag clears m_globalCooldown after the latest end event: with 3.0, ends at t and t+1
        // clear it at t+4.
        if (m_bundle != null)
        {
            m_bundle.Cancel();
            m_bundle = null;
        }
        m_bundle = CallAsync(
            m_globalCooldown,
            () =>
                {
                    m_onCooldown = false;
                    // Setting m_bundle to null marks that no clear is pending.
                    m_bundle = null;
                });
    }

    public bool MindFlayerIsOnCooldown()
    {
        return m_onCooldown;
    }

    protected override void SpecificPossessChanges()
    {
        // Possession also makes three mind flayer skills ready at once.
        base.SpecificPossessChanges();
        GetComponent<CSkillMindFlayerConfusionTrail>().ForceReady();
        GetComponent<CSkillMindFlayerVortex>().ForceReady();
        GetComponent<CSkillMindFlayerRangedAttack>().ForceReady();
    }

    public override string GetActorName()
    {
        return "MindSquid";
    }
}
