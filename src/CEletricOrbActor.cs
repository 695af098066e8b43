/*
 * Detonates an orb when its straight-line movement ends, or when the linked hero presses the
 * cooldown skill button. Each enemy actor within the pulse radius is stunned and damaged. Each
 * other player actor in range gets an instant next cooldown. The orb then raises an explosion
 * event and destroys itself over the network. SetInputBrain must be called before any detonation,
 * because Explode reads the owning actor from the input brain.
 */
using UnityEngine;
using System.Collections.Generic;

public class CEletricOrbActor : CActor
{
	public int m_explosionDamage = 24;
	public float m_pulseRadius;
	public float m_stunDuration;

	CHeroInputBrain m_inputBrain;
	
	protected override void Awake() 
	{
		RegisterCallback(EEvents.STRAIGHT_LINE_MOVE_END, new DActorSystemEvent(onEnd));
	}
	
	void Update()
	{	
		// Polling is skipped while the brain is missing, disabled or on break.
		if(m_inputBrain && m_inputBrain.enabled && !m_inputBrain.isOnBreak && m_inputBrain.GetGameplayJoystick().CooldownSkillButtonDown())
		{
			Explode();
		}
	}

	void onEnd(EEvents id, object data)
	{
		Explode();
	}
	
	public void SetInputBrain(CHeroInputBrain ib)
	{
		m_inputBrain = ib;
	}

	void Explode()
	{
		CActor parent = m_inputBrain.GetComponent<CActor>();
		{
			Collider[] hits = Physics.OverlapSphere(transform.position, m_pulseRadius, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());
			List<GameObject> gobList = new List<GameObject>();
			for(int i=0;i<hits.Length; i++)
			{
				// An actor with several colliders shows up once per collider; the list stops it
				// from being hit twice.
				if(gobList.Contains(hits[i].gameObject))
					continue;

				CActor enemy = hits[i].GetComponent<CActor>();
				if(enemy)
				{
					enemy.ExternalExecute(new CStunCmd(parent, false, m_stunDuration, false, EDamageType.LIGHTNING));
					enemy.ExternalExecute(new CDamageCmd(parent, m_explosionDamage, EDamageType.LIGHTNING, true));
					gobList.Add(hits[i].gameObject);
				}
			}
		}

		{
			Collider[] hits = Physics.OverlapSphere(transform.position, m_pulseRadius, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
			List<GameObject> gobList = new List<GameObject>();
			for(int i=0;i<hits.Length; i++)
			{
				if(gobList.Contains(hits[i].gameObject))
					continue;

				CActor enemy = hits[i].GetComponent<CActor>();
				// The owner is skipped, so it never refreshes its own cooldown.
				if(enemy == parent)
				{
					continue;
				}
				if(enemy)
				{
					enemy.ExternalExecute(new CInstantNextCooldownCmd(parent));
					gobList.Add(hits[i].gameObject);
				}
			}
		}

		TriggerEvent(EEvents.ON_MAGE_ORB_EXPLOSION, this);
		CNetwork.Destroy(this.gameObject);
	}
}
