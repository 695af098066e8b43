/*
 * Deploying creates a holy bomb one unit ahead, disables its timed area interactions, marks it as
 * in the air and has it run an interact command from this actor. The bomb is then given a command
 * carrying enemy damage, player heal and hit intensity.
 */
using UnityEngine;

public class CSkillHolyBomb : CSuperSkill2
{
	public GameObject m_bombPrefab;
	public int m_damage;
	public int m_playersHeal;
    public float m_range;
	public CHitInflictInfo m_hitIntensity;
	
	public override void Start()
	{
		// Replaces the base Start entirely and does not call it; this semaphore leaves out GRAB.
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] {ERules.CAST, ERules.ATTACK, ERules.RIDE, ERules.ROLL});
	}
	
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject bomb = (GameObject)CNetwork.Instantiate(m_bombPrefab, transform.position + transform.forward, Quaternion.identity);
		// Every CTimedAreaInteraction on the bomb is disabled, and null entries are skipped.
		CTimedAreaInteraction[] areaInteractions = bomb.GetComponents<CTimedAreaInteraction>();
		for(int i = 0; i < areaInteractions.Length; ++i)
		{
			if(areaInteractions[i])
			{
				areaInteractions[i].enabled = false;	
			}
		}
		CGrabbableActor act = bomb.GetRequiredComponent<CGrabbableActor>();
		act.FakeInTheAir();
		act.ExternalExecute(new CInteractCmd(Actor));
		bomb.GetComponent<CRogueBombActor>().GetBaseCommandHolder().SetCommand(new CRogueHolyBombCmd(Actor, m_damage, m_playersHeal, m_hitIntensity));
	}
	
	public override bool CanUse()
	{
		// Refused while already grabbing or when the GRAB or INTERACT rules are blocked; only then
		// are the base checks used.
		CGPCanGrab grab = gameObject.GetComponent<CGPCanGrab>();
		if (grab != null && grab.IsGrabing())
		{
			return false;
		}
		if(!Actor.GetRules().CanAnd(ERules.GRAB))
		{
			return false;
		}
        if (!Actor.GetRules().CanAnd(ERules.INTERACT))
		{
			return false;
		}
		return base.CanUse();
	}
}
