/*
 * Deploying creates a bomb one unit ahead, disables its timed area interaction, marks it as in the
 * air and has it run an interact command from this actor. The bomb is then given a command with
 * enemy damage and difficulty-scaled player damage. CanUse blocks the skill while grabbing or when
 * the grab and interact rules are blocked.
 */
using UnityEngine;

public class CSkillSuperBomb : CSuperSkill2
{
	public GameObject m_bombPrefab;
	public int m_damage;
	public int m_playerDamage;
    public float m_range;
	public CHitInflictInfo m_hitIntensity;
	
	public override void Start()
	{
		// Replaces the base Start without calling it; GRAB is not in this semaphore.
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] {ERules.CAST, ERules.ATTACK, ERules.RIDE, ERules.ROLL});
	}
	
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject bomb = (GameObject)CNetwork.Instantiate(m_bombPrefab, transform.position + transform.forward, Quaternion.identity);
		// Only the first CTimedAreaInteraction found on the bomb is disabled.
		bomb.GetComponent<CTimedAreaInteraction>().enabled = false;
		CGrabbableActor act = bomb.GetRequiredComponent<CGrabbableActor>();
		act.FakeInTheAir();
		act.ExternalExecute(new CInteractCmd(Actor));
        // Player damage is scaled by the difficulty's monster damage multiplier and truncated, so
        // 20 with a 1.5 multiplier becomes 30.
        bomb.GetComponent<CRogueBombActor>().
            GetBaseCommandHolder().
            SetCommand(new CRogueBombCmd(Actor,
                m_damage,
                (int)(m_playerDamage * CMatchController.GetInstance().DifficultyObject.MonsterDamageMultiplier),
                m_hitIntensity));
	}
	
	public override bool CanUse()
	{
		// Grabbing, or blocked GRAB or INTERACT rules, rule the skill out before the base checks
		// run.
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
