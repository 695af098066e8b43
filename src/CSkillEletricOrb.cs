/*
 * Turns the caster to the mouse and spawns a networked orb 2 units above it, facing the caster's
 * forward. The orb travels at m_speed for m_range and carries a lightning damage command plus a
 * stun. If the orb has CEletricOrbActor, it receives the caster's hero input brain when there is
 * one, along with the pulse radius and stun duration.
 */
using UnityEngine;
using ActorMouseHelper;

public class CSkillEletricOrb : CCooldownSkill2
{
	public GameObject m_orbPrefab;
	public float m_speed;
	public float m_range;
	public float m_pulseRange;
	public float m_stunDuration;
	public int m_damage;

	protected override void OnDeploy() 
	{
		base.OnDeploy();
		
		ActorMouseExtensionMethods.InstantTurnToMouse(Actor);
		
		GameObject orb = (GameObject) CNetwork.Instantiate(m_orbPrefab, transform.position + Vector3.up * 2, Quaternion.identity);
		orb.transform.forward = transform.forward;
		
		orb.GetComponent<CStraightLineMovement>().SetSpeedAndDistance(m_speed, m_range);
		orb.GetComponent<CCommandHolder>().SetCommand(new CDamageCmd(Actor, m_damage, EDamageType.LIGHTNING));
		
		orb.GetComponent<CCommandHolder>().AddCommand(new CStunCmd(Actor, false, m_stunDuration, false, EDamageType.LIGHTNING));
		var eletricOrb = orb.GetComponent<CEletricOrbActor>();
		if(eletricOrb)
		{
            var temporaryBrain = GetComponent<CHeroInputBrain>();
            if (temporaryBrain) eletricOrb.SetInputBrain(temporaryBrain);

			eletricOrb.m_pulseRadius = m_pulseRange;
			eletricOrb.m_stunDuration = m_stunDuration;
		}
	}
}
