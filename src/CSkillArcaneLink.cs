/*
 * Specialises each link of the base link skill so it carries a damage command and a lightning
 * stun. Any damage synergy object on the link takes the caster's faction, the caster as source and
 * the lightning type.
 */
using UnityEngine;

public class CSkillArcaneLink : CSkillBaseLink
{
	public float m_stunDuration = 2;

    protected override void SpecificChanges(ref GameObject go)
    {
        go.GetRequiredComponent<CCommandHolder>().AddCommand(new CDamageCmd(Actor, m_damagePerHit));

        go.GetRequiredComponent<CCommandHolder>().AddCommand(new CStunCmd(Actor, false, m_stunDuration, false, EDamageType.LIGHTNING));
        var damageSynergyObject = go.GetComponent<CDamageSynergyObject>();
        if(damageSynergyObject)
        {
            damageSynergyObject.m_faction = Actor.GetFaction().GetName();
            damageSynergyObject.m_source = Actor;
            damageSynergyObject.m_damageType = EDamageType.LIGHTNING;
        }
    }
}
