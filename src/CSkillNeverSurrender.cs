/*
 * A super skill that, on deploy, raises every player with half the caster's maximum life and sends
 * every player a critical-status command carrying m_duration and m_criticalBonus.
 */
using UnityEngine;

public class CSkillNeverSurrender : CSuperSkill2
{
    public float m_criticalBonus = 0.5f;
    public float m_duration = 8f;

    public CSkillNeverSurrender()
    {
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        // The cast truncates: a maximum life of 151 gives 75.5, stored as 75.
        int hp = (int)(this.Actor.GetComponent<CGPLife>().GetMaxLife() * 0.5f);
        CGameplayUtilities.ExecuteOnEveryPlayer(new CRaisePlayerCmd(this.Actor, hp), false);
        CGameplayUtilities.ExecuteOnEveryPlayer(new CChangeCriticalStatusCmd(this.Actor, this.m_duration, false, this.m_criticalBonus), false);

    }
}
