/*
 * This warrior's CSkillBlock shield guards it while the block is in course. A bubble shield covers
 * every direction, and any other shield covers a cone in front. Damage from inside that cover goes
 * to the block skill instead of life. A shielded heavy hit is charged to the block too, and causes
 * no knockback.
 */
using UnityEngine;

public class CWarriorActor : CHeroActor
{
	public float m_protectionAngle;
	
	private CSkillBlock m_skillBlock;
	
	public CWarriorActor()
	{

	}
	
	public override void Awake()
	{
		base.Awake();
		
		m_skillBlock = GetComponent<CSkillBlock>();
		if(m_skillBlock == null)
		{
		    Debug.LogWarning("NÃ£o existe um componente CSkillBlock no gameObject " + gameObject.name);
		}

		RegisterCallback(EEvents.ON_RAISE_SHIELD, (id, data) =>
		{
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.HERO_USED_CLASS_SKILL, this);
		});
	}
	
	public override void TakeDamage(int damage, bool useArmor)
	{
		Vector3 damageOrigin = this.GetCurrentCmd().Origin;
		if (!IsShieldProtected(damageOrigin))
		{
			base.TakeDamage(damage, useArmor); 
			// While taunting, even unshielded damage raises a shield-hit event.
			if(HasStatus<CStatusWarriorTaunt>())
			{
				Actor.TriggerEvent(EEvents.ON_SHIELD_HIT, GetCurrentCmd());
			}
		}
		else
		{
			if(m_skillBlock.IsOnCourse())
			{
				m_skillBlock.TakeDamage(damage, false);
				Actor.TriggerEvent(EEvents.ON_SHIELD_HIT, GetCurrentCmd());
			}
			else
			{
				base.TakeDamage(damage, useArmor);
			}
		}
	}
	
	public override EVORealType GetRaiseVO()
	{
		return EVORealType.RAISE_WARRIOR;
	}
	
	public override EVORealType GetTeamDownVo()
	{
		return EVORealType.TEAMDOWN_WARRIOR;
	}
	
	protected override void TakeHeavyHit()
	{
		CBaseCmd cmd = GetCurrentCmd();
		if(IsShieldProtected(cmd.Origin))
		{
			if(cmd is CDamageCmd)
			{
				// Only damage commands are charged to the block, and the heavy hit is then
				// dropped.
				m_skillBlock.TakeDamage(((CDamageCmd)cmd).m_damage, true);
			}
			return;
		}
		
		CHeroInputBrain inputBrain = GetComponent<CHeroInputBrain>();
		if(inputBrain != null)
		{
			// An unshielded heavy hit interrupts the trigger skill before the base knockback runs.
			inputBrain.m_triggerSkillTool.Interrupt();
		}
		
		base.TakeHeavyHit();
	}
	
	public bool IsShieldProtected(Vector3 origin)
	{
		if(m_skillBlock.IsOnCourse())
		{
			if(m_skillBlock.m_shieldType == CSkillBlock.EShieldType.BUBBLE)
			{
				return true;
			}
			else
			{
				Vector3 atacker;
				Vector3 forward = transform.forward;
				
				atacker = origin - transform.position;
				// Height is flattened so only horizontal direction counts. Example:
				// m_protectionAngle 60 covers attackers up to 60 degrees either side of forward.
				atacker.y = forward.y;
				float angle = Vector3.Angle(atacker, forward);
				return angle < m_protectionAngle;
			}
		}
		return false;
	}
}
