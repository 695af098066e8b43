/*
 * A hold-to-block shield with a drainable life pool. Use locks the attack, cast, grab, roll and
 * interact rules. It then turns the actor: a frontal shield faces the nearest threat in range, and
 * a bubble shield faces the mouse. Use also applies strafing and an unending slow, and shows the
 * shield mesh on every client through an RPC. TakeDamage drains shield life, and at zero the
 * shield breaks, knocks the actor back and passes the hit on to the actor. Interrupt undoes all of
 * this; death and the INTERRUPT_ALL event also call it. Shield life regenerates only while the
 * shield is down, and both it and the raised flag are sent on every network serialization.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using ActorMouseHelper;


public class CSkillBlock : CBaseBrainTool
{
	public enum EShieldType
	{
		BUBBLE,
		FRONTAL
	}
	
	public EShieldType m_shieldType;
	public GameObject m_frontalShieldMesh;
	public GameObject m_bubbleShieldMesh;
	public float m_maxShieldLife=50;
	public float m_shieldRegenRate = 5;
	public float m_slowPercentage = 0.5f;
	public float m_shieldAwareness = 10f;
	public LayerMask m_shieldLayers;
	public Color m_mainShieldColorFull=Color.blue;
	public Color m_mainShieldColorEmpty=Color.red;
	public Color m_secondaryShieldColorFull=Color.blue;
	public Color m_secondaryShieldColorEmpty=Color.red;

	[HideInInspector]public float m_shieldLife=0;
	private bool m_isShieldUp = false;
	private IRulesSemaphore m_sem;
	private CBaseStatus m_slowStatus;
	private bool m_lockMove = false;
	private float m_thornRadius = 0f;
	private int m_thornDamage = 0;
	private IRulesSemaphore m_moveSem;
	
	public void Awake()
	{
		// m_sem blocks the actions that are not allowed behind the shield. MOVE has its own
		// semaphore, which is locked only when SetMoveLock(true) has been set.
		m_sem = Actor.GetRules().GetSemaphore(new ERules[]{ERules.ATTACK, ERules.CAST, ERules.GRAB, ERules.ROLL, ERules.INTERACT});
		m_moveSem = Actor.GetRules().GetSemaphore(new ERules[]{ERules.MOVE});
		Actor.RegisterCallback(EEvents.ON_REVIVE, SetMaxShield);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        // Both meshes start hidden; ShowShieldView later shows only the one that matches
        // m_shieldType.
        m_frontalShieldMesh.SetActiveRecursively(false);
		m_bubbleShieldMesh.SetActiveRecursively(false);
		// Interrupt returns early when the shield is down, so this event is harmless at other
		// times.
		Actor.RegisterCallback(EEvents.INTERRUPT_ALL, delegate(EEvents id, object data) { Interrupt(); });
	}
	
	private void Start()
	{
		// Starts full; later refills come from regeneration in Update or from SetMaxShield on
		// revive.
		m_shieldLife = m_maxShieldLife;
	}
	
	
	public void Update()
	{
		// Regeneration is capped at m_maxShieldLife. For example, a rate of 5 at 60 frames per
		// second adds about 0.083 per frame, so an empty 50-point shield is full again after 10
		// seconds.
		if(!IsOnCourse())
		{
			m_shieldLife = Mathf.Min(m_maxShieldLife, m_shieldLife + Time.deltaTime * m_shieldRegenRate);
			return;
		}
		
		// Only the bubble mesh is recolored. For example, life 25 of 50 gives 0.5, which blends
		// both colors halfway between empty and full.
		if(m_bubbleShieldMesh.active)
		{
			Material mat = m_bubbleShieldMesh.GetComponent<MeshRenderer>().material;
			float sliderPercentage = m_shieldLife / m_maxShieldLife;
			
			Color shieldColor;
			shieldColor = Color.Lerp(m_mainShieldColorEmpty, m_mainShieldColorFull, sliderPercentage);
			mat.SetColor("_MainColor", shieldColor);
			shieldColor = Color.Lerp(m_secondaryShieldColorEmpty, m_secondaryShieldColorFull, sliderPercentage);
			mat.SetColor("_BackColor", shieldColor);
		}
		
	}
	
	
	private void UpdateTurn()
	{
		// Frontal shields face the closest threat so that the shield's front covers it; the mouse
		// is the fallback when nothing is in range.
		GameObject target = FindBestTarget();
		if (target != null)
		{
			Actor.InstantLookAt(target.transform.position);
		}
		else
		{
			this.InstantTurnToMouse();
		}
	}
	
	private GameObject FindBestTarget()
	{
		GameObject closest = null;
		// Returns null when nothing overlaps. Otherwise it scans the filtered colliders and keeps
		// the one at the smallest distance.
		var colliders = Physics.OverlapSphere(transform.position, m_shieldAwareness, m_shieldLayers.value);
		if (colliders.Length > 0)
		{
			colliders = TargetFilter(colliders);
			closest = colliders[0].gameObject;
			float distance = Vector3.Distance(closest.transform.position, transform.position);
			for (int i = 0; i < colliders.Length; i++)
			{
				float newDistance = Vector3.Distance(colliders[i].transform.position, transform.position);
				if (newDistance < distance)
				{
					closest = colliders[i].gameObject;
					distance = newDistance;
				}
			}
		}
		return closest;
	}
	
	/// <summary>
	/// Once any collider on the EnemyProjectile layer is seen, only projectiles are kept; otherwise
	/// every collider passes. For example, [enemy A, projectile P, enemy B] becomes [P]. A
	/// non-empty input always gives a non-empty result, which FindBestTarget relies on when it
	/// reads index 0.
	/// </summary>
	private Collider[] TargetFilter(Collider[] targets)
	{
		bool set = false;
		List<Collider> newTargets = new List<Collider>();
		for (int i = 0; i < targets.Length; i++)
		{
			if (set)
			{
				if (targets[i].gameObject.layer == LayerMask.NameToLayer("EnemyProjectile"))
				{
					newTargets.Add(targets[i]);
				}
			}
			else if (targets[i].gameObject.layer == LayerMask.NameToLayer("EnemyProjectile"))
			{
				newTargets.Clear();
				newTargets.Add(targets[i]);
				set = true;
				continue;
			}
			else
			{
				newTargets.Add(targets[i]);
			}
		}
		return newTargets.ToArray();
	}
	
	public override void Use()
	{
		// Raising an already raised shield is ignored, so each raise pairs with exactly one
		// m_sem.Lock.
		if (IsOnCourse()) return;
		m_isShieldUp = true;
		if (m_shieldType == EShieldType.FRONTAL)
		{
			UpdateTurn();
		}
		else
		{
			this.InstantTurnToMouse();
		}
		m_sem.Lock();
		RaiseShield();
	}
	
	public override void Interrupt()
	{
		// Unlocks and releases only when the shield is up, so the death, event and break paths can
		// all call it without double unlocking.
		if (!IsOnCourse()) return;
		m_isShieldUp = false;
		m_sem.Unlock();
		ReleaseShield();
	}
	
	public override bool IsOnCourse()
	{
		return m_isShieldUp;
	}
	
	public override bool CanUse()
	{
		// Unlike Use, this also checks the CAST rule and whether the actor is dead.
		return !IsOnCourse() && Actor.CanAnd(ERules.CAST) && !Actor.IsDead();
	}
	
	/// <summary>
	/// An extra hit is multiplied by 4.5 and truncated, so 10 becomes 45, and shield life never
	/// goes below 0. Thorns fire on every hit while the radius is positive, including the hit that
	/// breaks the shield.
	/// </summary>
	public void TakeDamage(int p_damage, bool extra)
	{
		int original = p_damage;
		if (extra) p_damage = (int)(p_damage * 4.5f);
		
		m_shieldLife = Mathf.Max(0, m_shieldLife - p_damage);
		
		if(m_thornRadius > 0f)
		{
			ThornDamage();
		}
		
		// On break, the actor is hit with the original unmultiplied amount after Interrupt has
		// lowered the shield.
		if(m_shieldLife == 0)
		{
			Actor.TriggerEvent(EEvents.ON_SHIELD_BREAKED);
			Interrupt();
			GetComponent<CGPKnockback>().Knockback(-transform.forward);
			// damage de nuevo al jugador. Sino, el daño de los que lo golpean
			// con el escudo abajo se pierde
			Actor.ExternalExecute(new CDamageCmd(Actor, original));
		}
	}
	
	private void ThornDamage()
	{
		IFaction fact = Actor.GetFaction();
		// Every actor the faction reports within m_thornRadius takes m_thornDamage, credited to
		// this actor.
		IList<CActor> actorsInRange = fact.GetAllIHitInRange(transform.position, m_thornRadius);
		foreach(CActor actor in actorsInRange)
		{
			actor.ExternalExecute(new CDamageCmd(Actor, m_thornDamage));
		}
	}
	
	private void SetMaxShield(EEvents id, object data)
	{
		m_shieldLife = m_maxShieldLife;
	}
	
	private void OnDeath(EEvents id, object data)
	{
		Interrupt();
	}
	
	private void RaiseShield()
	{
		// m_lockMove is read here and again in ReleaseShield. It must not change while the shield
		// is up, or MOVE is locked and unlocked a different number of times.
		if (m_lockMove)
		{
			m_moveSem.Lock();
		}
		Actor.m_motorEngine.SetStrafing(true);
		// The slow has infinite duration, so it lasts until ReleaseShield removes this exact
		// status through the stored reference.
		if (m_slowStatus == null)
		{
			m_slowStatus = Actor.AddStatus(Actor, new CStatusSlow(Actor, float.PositiveInfinity, m_slowPercentage, false, true));
		}
		// Sent with RPCMode.AllBuffered so every client shows the shield mesh; ON_RAISE_SHIELD
		// fires after the visuals.
		CNetwork.Call("ShowShieldView", this, RPCMode.AllBuffered, new object[]{true});
		Actor.TriggerEvent(EEvents.ON_RAISE_SHIELD);
	}
	
	private void ReleaseShield()
	{
		// Undoes RaiseShield step by step: strafing, the move lock, the stored slow status, then
		// the mesh RPC and the lower event.
		Actor.m_motorEngine.SetStrafing(false);
		if (m_lockMove)
		{
			m_moveSem.Unlock();
		}
		if (m_slowStatus != null)
		{
			Actor.RemoveThisStatusOnly(m_slowStatus);
			m_slowStatus = null;
		}
		CNetwork.Call("ShowShieldView", this, RPCMode.AllBuffered, new object[]{false});
		Actor.TriggerEvent(EEvents.ON_LOWER_SHIELD);
	}
	
	[CriticalRPC]
	protected void ShowShieldView(bool p_show)
	{
		// The frontal mesh toggles only its own active flag, while the bubble mesh toggles its
		// whole hierarchy.
		if (m_shieldType == EShieldType.FRONTAL)
		{
			m_frontalShieldMesh.active = p_show;
		}
		else
		{
			m_bubbleShieldMesh.SetActiveRecursively(p_show);
		}
	}
	
	
	/// <summary>
	/// Shield life then the raised flag; Deserialize must read them in the same order.
	/// </summary>
	public override void Serialize(BitStream bts)
	{
		base.Serialize(bts);
		bts.Serialize(ref m_shieldLife);
		bts.Serialize(ref m_isShieldUp);
	}
	
	public override void Deserialize(BitStream bts)
	{
		base.Deserialize(bts);
		bts.Serialize(ref m_shieldLife);
		bts.Serialize(ref m_isShieldUp);
	}
	
	/// <summary>
	/// Always true, so shield state goes out on every serialization pass.
	/// </summary>
	public override bool HasSomethingToSerialize()
	{
		return true;
	}

	/// <summary>
	/// Takes effect on the next raise and release; see RaiseShield.
	/// </summary>
	public void SetMoveLock(bool val)
	{
		m_lockMove = val;
	}

	

	/// <summary>
	/// A positive radius turns on thorn damage in TakeDamage; a zero radius keeps it off.
	/// </summary>
	public void ActivateThorns(float radius, int damage)
	{
		m_thornRadius = radius;
		m_thornDamage = damage;
	}
}
