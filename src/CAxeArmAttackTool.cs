/*
 * Attack tool for a summoned axe arm: deploying it activates its hit area, and it can fire only
 * when the base cooldown allows and either berserk is set or a living actor stands inside that
 * area.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeArmAttackTool")]
public class CAxeArmAttackTool : CCooldownSkill2
{
    public CActivateInteraction m_area;
    private bool                m_isBerserk;

    protected override void OnDeploy()
    {
        base.OnDeploy();

        m_area.Activate();
    }

    public void SetBerserk(bool val)
    {
        m_isBerserk = val;
    }

    public bool IsBerserk()
    { return m_isBerserk; }

    public override bool CanUse()
    {
        var whowsInside = m_area.GetComponent<CInsideColliderCheck>().GetWhowsInside();
        Collider[] heroes = CGameplayUtilities.GetAliveActors(whowsInside);

        return base.CanUse() && (m_isBerserk || heroes.Length > 0); 
    }
}
