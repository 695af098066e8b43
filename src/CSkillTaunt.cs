/*
 * On deploy, adds a warrior-taunt status to the caster using m_cooldown, m_invincibleDuration and
 * a fixed 10000.
 */
using UnityEngine;

public class CSkillTaunt : CSuperSkill2
{
    public float m_invincibleDuration;

    public CSkillTaunt()
    {
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        this.Actor.AddStatus(new CStatusWarriorTaunt(this.Actor, this.m_cooldown, m_invincibleDuration, 10000f, false));
    }
}
