/*
 * Keeps a per-target aggro bonus that is changed through a network call and read back as a base of
 * 1 plus that bonus. Awake stores the most recently woken instance as the static one, so
 * GetInstance returns null until an instance has woken.
 */
using System.Collections.Generic;
using UnityEngine;

public class CAggroTable : CCriticalComponent
{
	private static CAggroTable m_instance;
	///////////////////////////////////////
	/// Attributes

	public Dictionary<CActor, float> m_aggroExclusiveValuesBonus = new Dictionary<CActor, float>();

	///////////////////////////////////////
	/// Unity Events

	void Awake()
	{
		m_instance = this;
	}


	public static CAggroTable GetInstance()
	{
		return m_instance;
	}


	/// <summary>
	/// The result is 1 plus the target's stored bonus, and p_agent has no effect on it. A stored
	/// bonus of 0.5 gives 1.5, and a target that was never changed gives 1.
	/// </summary>
	public float GetAggro(CActor p_agent, CActor p_target)
	{
		float l_result = 1.0f;
		
		float l_extrabonus = 0;
		
		m_aggroExclusiveValuesBonus.TryGetValue(p_target, out l_extrabonus);
		
		l_result += l_extrabonus;

		return l_result;
	}
	
	public void ChangeAggroExclusiveBonus(CActor p_target, float bonus)
	{
		// The table is not changed here; the change goes out as ChangeAggroRPC with RPCMode.All.
		CNetwork.Call("ChangeAggroRPC", this, RPCMode.All, new object[] { p_target, bonus });
	}
	
	[CriticalRPC]
	protected void ChangeAggroRPC(CActor p_target, float bonus)
	{
		// Bonuses add up, so calls of 0.5 and then -0.2 leave 0.3.
		float l_previousValue;
		if (m_aggroExclusiveValuesBonus.TryGetValue(p_target, out l_previousValue))
		{
			m_aggroExclusiveValuesBonus[p_target] = l_previousValue + bonus;
		}
		else
		{
			m_aggroExclusiveValuesBonus.Add(p_target, bonus);
		}
	}
}
