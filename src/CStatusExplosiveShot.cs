/*
 * Turns the actor into a bomb: when the status leaves focus or the actor dies, it damages nearby
 * actors nearest first up to a cap, then hits its own carrier with a large critical blow. A flag
 * makes the blast run at most once even if both exit and death lead to it. Priority is the blast
 * damage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CStatusExplosiveShot : CTimeBasedStatus
{
    public int m_damage;
    public int m_maxKills;
    public float m_clock;
    public float m_radius;
    public int m_layers;
    public CHitInflictInfo m_hit;
    /// <summary>
    /// Set on the first blast so that any later exit call returns at once.
    /// </summary>
    bool m_alreadyGone;

    public CStatusExplosiveShot(CActor actor, int p_damage, float p_radius, int p_layers, int p_maxKills, float dueTime, bool isPermanent, CHitInflictInfo p_hit) : base(actor, dueTime, isPermanent, true)
    {
        m_damage = p_damage;
        m_radius = p_radius;
        m_layers = p_layers;
        m_maxKills = p_maxKills;
        m_hit = p_hit;
    }

	public override void OnEnterFocus () 
	{
		
	}
	
	public override void OnExitFocus () 
	{		
		if (m_alreadyGone)
			return;

		m_alreadyGone = true;

		// Actual AoE explosion damage
		Collider[] cols = Physics.OverlapSphere(m_actor.transform.position, m_radius, m_layers);
		List<GameObject> hits = new List<GameObject>();
		int count = 0;

        // Sorting by distance
        List<Collider> copy = new List<Collider>();
        copy.AddRange(cols);
        // Nearest colliders come first, so when the cap is reached the closest actors are the ones
        // damaged.
        copy.Sort((Collider col1, Collider col2) =>
            {
                float p1 = Vector3.Distance(col1.transform.position, m_actor.transform.position);
                float p2 = Vector3.Distance(col2.transform.position, m_actor.transform.position);
                return p1.CompareTo(p2);
            });

        //Hits
        foreach (Collider col in copy)
		{
			CActor other = col.GetComponent<CActor>();
			// Skips colliders without an actor, the carrier itself and any object already hit.
			if (other && m_actor.gameObject != col.gameObject && !hits.Contains(col.gameObject))
			{                
                other.ExternalExecute(new CDamageCmd(Source, m_damage, m_hit, EDamageType.NORMAL));
				hits.Add(col.gameObject);
				++count;

				// The count is checked only after a hit, so a cap of 0 or 1 still damages the
				// nearest actor; with a cap of 3 and five actors in range, the three nearest are
				// hit.
				if (count >= m_maxKills)
					break;
			}
		}

        // After the targets, the carrier takes 10000 damage flagged as critical.
        CBaseCmd selfDamage = new CDamageCmd(Source, 10000);
        selfDamage.m_critical = true;
        m_actor.ExternalExecute(selfDamage);
    }
	
	public override void OnDeath()
	{
		base.OnDeath();
		_OnExitFocus();
	}
	
	public override float GetPriority()
	{
		return m_damage;
	}
}
