/*
 * Stalker enemy that, on the owning client, makes itself invisible at Start and spawns one copy of
 * the stalker prefab at every transform in m_brothersPlaces.
 */
using UnityEngine;
using System.Collections.Generic;

public class CStalkerEnemyActor : CSpecialEnemyActor 
{
	public GameObject 							m_stalkerPrefab	= null;
	public List<Transform>						m_brothersPlaces = null;
	public float								m_timeToBecameInvisibleAfterAttack = 0.4f;
	
	/// <summary>
	/// Read only in Start, so calling SetSpawnBrothers(false) before Start runs stops the copies
	/// from spawning.
	/// </summary>
	private bool 								m_spawnBrothers = true;
	
	//////////////////////////////////////////////////////////////////////////////////////////
	protected override void Start()
	{
		base.Start();
	
		if(CNetwork.IsMine(this))
		{
			// Add invisible status
			AddStatus(new CStatusInvisible(Actor, 9, true, m_timeToBecameInvisibleAfterAttack));
		
			// Summon another brothers ...
			if(m_spawnBrothers && m_stalkerPrefab != null)
			{
				SpawnBrothers();
			}
		}
	}

	public void SpawnBrothers()
	{
		if(CNetwork.IsMine(this))
		{
			foreach(Transform t in m_brothersPlaces)
			{
				// Each place gets one instance at its own position and rotation.
				GameObject go = (GameObject)Instantiate(m_stalkerPrefab, t.position, t.rotation);
			}
		}
	}
	
	public void SetSpawnBrothers(bool val)
	{
		m_spawnBrothers = val;
	}
	
	public override string GetActorName()
	{
		return "Stalker";
	}
}
