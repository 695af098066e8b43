/*
 * Keeps an aggression meter on the actor's blackboard for the behaviour tree to read.
 * LocalPreparations publishes the settings and a random starting value, hits add
 * m_aggressionBoostOnHit, and the AggressionMath coroutine adjusts the meter once per second.
 * SpendAggression lowers the meter for actions; reaching 0 sets IS_RESTING, which RegainAggression
 * clears only once the meter rises above m_maxAggression * m_unrestThreshold. With m_useAggression
 * false, regaining does nothing and spending always succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

public class CBrawlerBrain : CNewBaseAiBrain  {

	public int m_minInitialAggression;
	public int m_maxInitialAggression = 100;
	
	public int m_maxAggression = 100;
	public float m_unrestThreshold = 0.5f;
	public int m_aggressionRegenFighting = 10;
	public int m_aggressionRegenResting = 1;
	public int m_attackAggressionCost = 5;
	public int m_chaseAgressionCost = 1;
	public int m_aggressionBoostOnHit = 100;
	// Uma voz longinqua deixa agressivo
	public float m_aggressionRange = 20;
	public float m_scatteredDistance = 12f;
	public float m_wanderDistance = 10f;

	public float m_outOfCombatDistance = 25f;
	
	public CClockedBrainTool m_basicAttack;
	
	[SerializeField]
	private bool m_useAggression = false;
		
	protected override void LocalPreparations() {	
		Blackboard.Write(EBlackboardVar.BASIC_ATTACK, m_basicAttack);		
		
		Blackboard.Write(EBlackboardVar.USE_AGRESSION, m_useAggression);
		
		Blackboard.Write(EBlackboardVar.MAX_AGGRESION, m_maxAggression);
		Blackboard.Write(EBlackboardVar.AGGRESSION_REGEN_RESTING, m_aggressionRegenResting);
		Blackboard.Write(EBlackboardVar.IS_RESTING, false);
		
		// The start range is clamped before drawing. Random.Range with ints excludes the maximum,
		// so 0 and 100 give 0 to 99.
		if(m_maxInitialAggression > m_maxAggression) {
			m_maxInitialAggression = m_maxAggression;
		}
		if(m_minInitialAggression < 0) {
			m_minInitialAggression = 0;
		}
		Blackboard.Write(EBlackboardVar.CURRENT_AGGRESSION, UnityEngine.Random.Range(m_minInitialAggression,m_maxInitialAggression));
		Blackboard.Write(EBlackboardVar.AGRESSION_BRAIN, this);
		Blackboard.Write(EBlackboardVar.IS_FIGHTING, false);
		Blackboard.Write(EBlackboardVar.ATTACK_AGGRESSION_COST, m_attackAggressionCost);
		Blackboard.Write(EBlackboardVar.SCATTERED_DISTANCE, m_scatteredDistance);
		Blackboard.Write(EBlackboardVar.IS_TAUTING, false);
		Blackboard.Write(EBlackboardVar.WANDER_DISTANCE, m_wanderDistance);

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, (id, data) => {
			RegainAggression(m_aggressionBoostOnHit);
		});

		// The once-per-second loop is started only when aggression is enabled at this point.
		if(m_useAggression) {		
			StartCoroutine(AggressionMath());
		}
	}
	
	// matemática do agressividadinha
	IEnumerator AggressionMath() {
		WaitForSeconds w = new WaitForSeconds(1);
		for(;;) {
			if(m_useAggression) {
				// Fighting means a target within m_aggressionRange. For example, fighting while
				// moving adds 10 and then tries to spend 1, and SpendAggression skips that cost
				// when out of combat.
				Transform t = GetBestTarget(m_aggressionRange);
				bool isFighting = t != null;
				bool isResting;
				Blackboard.Read<bool>(EBlackboardVar.IS_RESTING, out isResting);
				if(isFighting) {
					RegainAggression(m_aggressionRegenFighting);
				} else if(isResting) {
					RegainAggression(m_aggressionRegenResting);
				}
				if(Actor.IsMoving() && !isResting) {
					SpendAggression(m_chaseAgressionCost);
				}
			}
			yield return w;
		}
	}
	
	// ------ AGGRò
	public virtual void RegainAggression(int howMuch) {		
		if(!m_useAggression) return;
		int currentAggression;
		// A missing meter reads as 0.
		Blackboard.Read<int>(EBlackboardVar.CURRENT_AGGRESSION, out currentAggression);
		currentAggression += howMuch;
		// pode regenerar mais do que ta até o máximo.
		if(currentAggression > m_maxAggression) {
			currentAggression = m_maxAggression;
		}
		// restauou o suficiente
		float resting = (m_maxAggression * m_unrestThreshold);
		Blackboard.Write(EBlackboardVar.CURRENT_AGGRESSION, currentAggression);
		if(currentAggression > resting) {
			Blackboard.Write(EBlackboardVar.IS_RESTING, false);
		}
	}
	
	public void FillAggression() {
		RegainAggression(m_maxAggression);
	}
	
	public virtual bool SpendAggression(int howMuch) {	
		if(!m_useAggression) return true;
		if(IsOutOfCombat()) {
			return true;
		}
		int currentAggression;
		Blackboard.Read<int>(EBlackboardVar.CURRENT_AGGRESSION, out currentAggression);
		currentAggression -= howMuch;	
		if(currentAggression <= 0) {
			currentAggression = 0;
			Blackboard.Write(EBlackboardVar.IS_RESTING, true);
		}
		Blackboard.Write(EBlackboardVar.CURRENT_AGGRESSION, currentAggression);		
		bool resting;

		// The result is read back from IS_RESTING, so while resting a spend still lowers the meter
		// but returns false: at 30 while resting, spending 5 leaves 25 and returns false.
		Blackboard.Read<bool>(EBlackboardVar.IS_RESTING, out resting);
		return !resting;
	}

	
	/// <summary>
	/// Counts as out of combat with no behaviour, with no best target, or when the last path length
	/// is at least m_outOfCombatDistance; in those cases spending is free.
	/// </summary>
	private bool IsOutOfCombat() {
		if(m_behaviour != null) {
			Transform t = m_behaviour.GetBestTarget();
			if(t != null) {
				if(m_pathEngine.LastPathLength() >= m_outOfCombatDistance) {
					return true;
				}
				return false;
			}
		}
		return true;
	}
	
	/**
	 * If no Aggression is used, the bixo 
	 * never rests.
	 * 
	 * @param val True, makes the system 
	 * compute aggression with use
	 */
	public virtual void SetUseAggression(bool val) {
		// The field is set before FillAggression because RegainAggression returns at once while it
		// is false. Filling to the maximum also clears resting whenever m_unrestThreshold is below
		// 1.
		m_useAggression = val;
		if( !m_useAggression ) {
			Blackboard.Write(EBlackboardVar.IS_RESTING, false);
		} else {
			FillAggression();
		}
	}
	
	public bool GetUseAggression() {
		return m_useAggression;
	}

	public Transform GetBestTarget(float range) {
		return m_behaviour.GetBestTarget(range, null);
	}
	
}
