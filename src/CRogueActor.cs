/*
 * This rogue supplies the rogue voice lines and reports backstab start as a class skill use.
 * IsBackstabbing asks its CRogueMeleeAttack and is false without one.
 */
using UnityEngine;

public class CRogueActor : CHeroActor
{
	public CRogueActor() : base()
	{
	}
	
	public bool IsBackstabbing()
	{
		var meleeAttack = GetComponent<CRogueMeleeAttack>();
		if (meleeAttack)
		{
			return meleeAttack.IsBackstabbing();
		}
		return false;
	}

	public override EVORealType GetRaiseVO()
	{
		return EVORealType.RAISE_ROGUE;
	}
	
	public override EVORealType GetTeamDownVo()
	{
		return EVORealType.TEAMDOWN_ROGUE;
	}

	public override void Awake()
	{
		base.Awake();
		RegisterCallback(EEvents.START_ROGUE_BACKSTAB, (id, data) => 
		{
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.HERO_USED_CLASS_SKILL, this);
		});
	}
}
