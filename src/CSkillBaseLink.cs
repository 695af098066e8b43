/*
 * A super skill that joins the caster to nearby party members with beam objects. Start builds a
 * fixed pool of inactive links and lets subclasses add behaviour through SpecificChanges. OnDeploy
 * activates pool slots for eligible players through buffered RPCs, and after m_cooldown seconds
 * FinishArcaneLink hides every link and raises the end event. Use and CanUse require a
 * player-layer collider within 1.15 times the link distance besides the caster's own colliders.
 */
using System;
using UnityEngine;

public class CSkillBaseLink : CSuperSkill2
{
	public int m_damagePerHit;
	public float m_hitRate;
	public float m_linkMaxDistance;
	public GameObject m_linkPrefab;

	private GameObject[] m_links;
	/// <summary>
	/// Pool size. RPCEnableLink only receives indices below this.
	/// </summary>
	private int m_maxNumberOfLinks = 2;
	
	public override void Start()
	{
        base.Start();

		m_links = new GameObject[m_maxNumberOfLinks];

		for(int i = 0; i < m_maxNumberOfLinks; i++)
		{
			m_links[i] = CreateLink();
		}
	}

	public override void Use() 
	{
		Collider[] cols = Physics.OverlapSphere( transform.position, m_linkMaxDistance * 1.15f, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue() );
		// The caster's own colliders are subtracted so only others count. For example, 3 hits with
		// 2 own colliders leaves 1, which is enough.
		if(cols.Length - GetComponents<Collider>().Length > 0)
        {
            base.Use();
        }        
	}
	
	protected override void OnDeploy()
    {
		base.OnDeploy();
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		WakeUpLinks(players);
		
		Invoke("FinishArcaneLink", m_cooldown);
	}

	protected override void OnEnd()
	{
		// This only releases the base semaphore, since the links are hidden by FinishArcaneLink.
		m_semaphore.Unlock();
	}
	
	protected GameObject CreateLink() 
	{
		GameObject go = (GameObject) Instantiate(m_linkPrefab);
		go.transform.parent = gameObject.transform;

		go.GetRequiredComponent<CClockedCollisionInteract>().SetClock(m_hitRate);
        go.GetRequiredComponent<CTargetScaleInterpolate>().SetMaxDistance(m_linkMaxDistance);

		// Links stay hidden until RPCEnableLink activates them.
		go.SetActiveRecursively(false);

		SpecificChanges(ref go);

		return go;
	}

    protected virtual void SpecificChanges(ref GameObject go)
    {
    }
	
	private void WakeUpLinks(Collider[] p_targets)
	{
		int index = 0;
		foreach(Collider col in p_targets)
		{
			if(col.gameObject.Equals(gameObject))
			{
				continue;
			}
			
			CSkillArcaneLink skill = col.GetComponent<CSkillArcaneLink>();
			var actor = col.GetComponent<CActor>();
			// Skips players already running their own arcane link and dead actors.
			if((skill && skill.IsOnCourse ()) || (actor && actor.IsDead()))
			{
				continue;
			}

			// index counts only the targets that are linked. Linking stops once m_maxNumberOfLinks
			// targets are linked, so index stays within the pool.
			if(index >= m_maxNumberOfLinks)
			{
				break;
			}
			CNetwork.Call("RPCEnableLink", this, RPCMode.AllBuffered, index++, col.transform);
		}
	}
	
	private void FinishArcaneLink()
	{
		CNetwork.Call("RPCDisableLink", this, RPCMode.AllBuffered);
		Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
	}
	
	[CriticalRPC]
	protected void RPCEnableLink(int p_index, Transform p_target)
	{
		GameObject go = m_links[p_index];
		go.GetComponent<CTargetScaleInterpolate>().RPC_SetTargets(gameObject.transform, p_target);
		go.gameObject.SetActiveRecursively(true);
	}
	
	[CriticalRPC]
	protected void RPCDisableLink()
	{
		// m_links stays null until Start builds the pool, so a disable that arrives earlier does
		// nothing.
		if(m_links == null)
			return;

		foreach(GameObject x in m_links)
		{
			x.SetActiveRecursively(false);
		}
	}
	
	public override bool CanUse()
	{
		Collider[] cols = Physics.OverlapSphere( transform.position, m_linkMaxDistance * 1.15f, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
		if(cols.Length - GetComponents<Collider>().Length <= 0)
			return false;
		
		return base.CanUse();
	}
}
