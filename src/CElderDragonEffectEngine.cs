/*
 * Maps a boss's attack and movement events to one-shot effects, played either on its object or at
 * its current position. Dash handling spans two events. DashStart plays a rush line in the normal
 * state and keeps its handle. DashEnd starts a coroutine that waits for that line to finish,
 * pauses, and then plays a speech effect chosen by the state passed with the event.
 */
using UnityEngine;
using System.Collections;

public class CElderDragonEffectEngine : CEnemyEffectEngine
{
	CFxOffset m_fakeDeath;
	/// <summary>
	/// Handle of the rush line from the latest normal-state dash, which the DashEnd coroutine
	/// polls. It is only assigned and never cleared, so after a berserk dash it still refers to the
	/// earlier line.
	/// </summary>
	CFxOffset m_rushSpeak;
	/// <summary>
	/// Pause in seconds, given to WaitForSeconds, between the rush line ending and the speech
	/// effect.
	/// </summary>
	public float m_timeBetweenRushSpeakAndChitChat = 1.5f;

	public override void Start()
	{
		base.Start();

		Actor.RegisterCallback(EEvents.DRAGON_BOSS_BREATH_ATTACK, BreathAttack);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_BACK_ATTACK_HIT, TailWhip);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_FRONTAL_ATTACK_GROUND_HIT, StaffHit);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_FRONTAL_ATTACK_START, StaffAttackStart);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_DASH_START, DashStart);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_DASH_END, DashEnd);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_FLY_ATTACK_BEGIN, FlyAttack);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_FLY_ATTACK_FALL_IMPACT, FlyAttackImpact);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_TAIL_STOMP_GROUND_HIT, TailStompGroundHit);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_TAIL_STOMP_START, TailStompStart);
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_WING_ATTACK_END, WingAttackEnd);
		Actor.RegisterCallback(EEvents.FOOTSTEP, FootSteps);

	}

	protected void FootSteps(EEvents p_id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/Footsteps", gameObject);
	}

	void TailStompStart(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/TailStompStart", gameObject);
	}

	void TailStompGroundHit(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/TailStompGroundHit", gameObject);
	}

	void BreathAttack(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/FireBreath", gameObject);
	}

	void StaffAttackStart(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/StaffAttack", gameObject);
	}
	
	void StaffHit(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/StaffAttackHit", gameObject);
	}

	void TailWhip(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/TailWhipHit", gameObject);
	}

	void DashStart(EEvents id, object data)
	{
		// The event data must be a boxed EDragonBossState, or the unboxing cast throws. Berserk
		// dashes play nothing here.
		switch((EDragonBossState)data)
		{
		case EDragonBossState.NORMAL :
			m_rushSpeak = CFxManager.StaticPlay("Enemies/ElderDragon/UltraRush", gameObject);
			break;
		case EDragonBossState.BERSERK :
			break;
		}
	}
	void DashEnd(EEvents id, object p_afterFakeDeath)
	{
		// Started by method name, so StopCoroutine with the same name can end it; the state
		// travels as the single argument.
		StartCoroutine("BeginChitChatWhenDoneRushing", (EDragonBossState)p_afterFakeDeath);
	}

	IEnumerator BeginChitChatWhenDoneRushing(EDragonBossState p_state)
	{
		// If no rush line was ever played, the wait is skipped and the speech plays at once.
		// Otherwise the loop yields one frame at a time until isPlaying turns false, then waits
		// the pause. With the default of 1.5, the speech starts 1.5 seconds after the line ends.
		if(m_rushSpeak != null)
		{
			while(true)
			{	
				if (m_rushSpeak.isPlaying()){
					yield return null; 
				}else{
					break;
				}
			}
			
			yield return new WaitForSeconds(m_timeBetweenRushSpeakAndChitChat);
		}
		// States other than NORMAL and BERSERK play no speech.
		switch(p_state)
		{
		case EDragonBossState.NORMAL :
			CFxManager.StaticPlay("Enemies/ElderDragon/UltraSpeak", gameObject);
			break;
		case EDragonBossState.BERSERK :
			CFxManager.StaticPlay("Enemies/ElderDragon/UltraSpeakBerzerk", gameObject);
			break;
		}
	}

	/// <summary>
	/// These three pass the current position instead of the game object, so the effect is placed
	/// where the dragon is at call time.
	/// </summary>
	void FlyAttack(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/JumpStart", transform.position);
	}
	
	void FlyAttackImpact(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/JumpEnd", transform.position);
	}
	
	void WingAttackEnd(EEvents id, object data)
	{
		CFxManager.StaticPlay("Enemies/ElderDragon/WingAttackImpact", transform.position);
	}
}
