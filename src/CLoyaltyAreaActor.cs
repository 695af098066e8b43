/*
 * Damages every party player who is outside the set tracked by the attached inside-collider check,
 * once per clock period.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class CLoyaltyAreaActor : CActor
{
	public float m_damageClock = 0.5f;
	public int m_damage = 12;
	
	CInsideColliderCheck m_check;
	float m_timer = 0;
	
	void Start()
	{
		m_check = GetComponent<CInsideColliderCheck>();
	}
	
	void Update()
	{
		if(!m_check)
			return;
		
		m_timer += Time.deltaTime;
		
		// The timer is set back to zero after firing, so any frame time beyond the clock is
		// dropped and the real period runs slightly longer.
		if(m_timer > m_damageClock)
		{
			List<GameObject> gameObjects = m_check.GetWhowsInside();
			Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
			for(int i=0; i<players.Length; i++)
			{
				if(!gameObjects.Contains(players[i].gameObject))
				{
					CActor ha = players[i].GetComponent<CActor>();
					if(ha)
					{
						ha.ExternalExecute(new CDamageCmd(this,m_damage));
					}
				}
			}
			m_timer = 0; //Restart for next frame, might reset even if there's no targets, but ok.
		}		
	}
}
