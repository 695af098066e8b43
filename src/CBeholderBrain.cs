/*
 * AI brain for the beholder boss that, during local preparation, writes each skill component and
 * the target-switch cooldown to the blackboard so they can be read by key.
 */
using UnityEngine;

public class CBeholderBrain : CNewBaseAiBrain
{
    public CShotgunRangedAttack m_shotgun;
    public CRangedAttack2 m_mortar;
    public CBeholderEnergyExplosion m_explosion;
    public CBeholderSwapPosition m_teleport;
    public CBeholderSpawn m_spawn;
    public CBeholderBulletHell m_bulletHell;

    public float m_changeTargetCooldown;

    public CBeholderBrain()
    {
    }

    protected override void LocalPreparations()
    {
        base.LocalPreparations();

        Blackboard.Write(EBlackboardVar.BEHOLDER_BOSS_MORTAR, m_mortar);
        Blackboard.Write(EBlackboardVar.BEHOLDER_BOSS_SHOTGUN, m_shotgun);
        Blackboard.Write(EBlackboardVar.BEHOLDER_BOSS_EXPLOSION, m_explosion);
        Blackboard.Write(EBlackboardVar.BEHOLDER_BOSS_TELEPORT, m_teleport);
        Blackboard.Write(EBlackboardVar.BEHOLDER_BOSS_SPAWN, m_spawn);
        Blackboard.Write(EBlackboardVar.BEHOLDER_BOSS_BULLET_HELL, m_bulletHell);

        // No skill is lined up when the brain starts.
        Blackboard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, null);

        Blackboard.Write(EBlackboardVar.BEHOLDER_TARGET_CHANGE_COOLDOWN, m_changeTargetCooldown);
        // The last change starts at negative infinity, so the time since the last change is
        // infinite until a change is recorded.
        Blackboard.Write(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED, float.NegativeInfinity);
    }
}
