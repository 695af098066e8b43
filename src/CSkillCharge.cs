/*
 * A forward charge that hits what it touches. On the owning client, Start creates a damage-area
 * object, and an RPC parents it under the charger on all clients. The area is loaded with damage,
 * stun and shield-break commands and left disabled. OnBegin turns the actor toward the mouse,
 * enables the area with a cleared hit list, locks walking, and adds speed, turn-rate and
 * invincibility statuses while removing a freeze status. OnEnd and OnInterrupt both disable the
 * area and release the turn and walking locks.
 */
using UnityEngine;
using ActorMouseHelper;

public class CSkillCharge : CSuperSkill2
{
	public GameObject m_damageArea;
	public int m_damage = 15;
	public CHitInflictInfo m_hit;
	public float m_stunDuration = 0f;
	public float m_speedBoost;
	public float m_speedAccel;
	public float m_turnRateBoost;
	public float m_invincibleTime;
	
	protected GameObject m_instantiatedDamageArea;
	protected CBaseMotorEngine m_myMotorEngine;
	protected CStatusSystem m_myStatusSystem;
	protected IRulesSemaphore m_turnSem;
	
	protected override void Awake()
	{
		base.Awake();
		m_myMotorEngine = gameObject.GetComponent<CBaseMotorEngine>();
		m_myStatusSystem = gameObject.GetComponent<CStatusSystem>();
	}
	
	public override void Start()
	{
		base.Start();
		// Only the owner creates the area and takes the turn semaphore; other clients receive the
		// area through the RPC.
		if(CNetwork.IsMine(this))
		{
			m_instantiatedDamageArea = (GameObject) CNetwork.Instantiate(m_damageArea);
			CallAll("RPCInitCollider", m_instantiatedDamageArea, transform.gameObject);
            if (CNetwork.IsConnected())
            {
                // When connected, the area's network view gets a newly allocated view ID.
                m_instantiatedDamageArea.networkView.viewID = Network.AllocateViewID();
            }
			
			// The charge applies these three commands on contact, and SetCommandSource credits
			// them to this actor.
			m_instantiatedDamageArea.GetComponent<CCommandHolder>().AddCommand(new CDamageCmd(Actor, m_damage, m_hit, EDamageType.NORMAL));
			m_instantiatedDamageArea.GetComponent<CCommandHolder>().AddCommand(new CStunCmd(Actor, false, m_stunDuration, false, EDamageType.NORMAL));
			m_instantiatedDamageArea.GetComponent<CCommandHolder>().AddCommand(new CShieldBreakCmd(Actor));
			m_instantiatedDamageArea.GetComponent<CCommandHolder>().SetCommandSource(Actor);
			
			// The area stays disabled until OnBegin turns it on.
			m_instantiatedDamageArea.SetActiveRecursively(false);
			m_instantiatedDamageArea.GetComponent<CBlinkInteractOnCollison>().SetOwner(Actor);

			// The synergy component is optional; when present it is tagged as fire damage from
			// this actor's faction.
			CDamageSynergyObject syn = m_instantiatedDamageArea.GetComponent<CDamageSynergyObject>();
			if (syn)
			{
				syn.m_source = Actor;
				syn.m_damageType = EDamageType.FIRE;
				syn.m_faction = Actor.GetFaction().GetName();
			}

            m_turnSem = Actor.GetSemaphore(new ERules[]{ERules.TURN});
		}
		
		// Set on every client, outside the owner check.
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] { ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL});
	}
	
	[CriticalRPC]
	protected void RPCInitCollider(GameObject collider, GameObject parent)
	{
		// Zero local position and rotation keep the area centred on the charger and facing with
		// it.
		collider.transform.parent = parent.transform;
		collider.transform.localPosition = Vector3.zero;
		collider.transform.localRotation = Quaternion.identity;
		collider.SetActiveRecursively(false);
	}
	
	
	protected override void OnBegin()
	{
		base.OnBegin();
		this.InstantTurnToMouse();
		if(this.IsMouseControlled())
		{
			// The turn lock is taken only under mouse control, while OnEnd and OnInterrupt unlock
			// it unconditionally.
			m_turnSem.Lock();
		}
		m_instantiatedDamageArea.SetActiveRecursively(true);
		// Clears the hit list so that targets hit during an earlier charge can be hit again.
		m_instantiatedDamageArea.GetComponent<CBlinkInteractOnCollison>().ClearHitted();
		m_myMotorEngine.LockWalking(true);
		// The speed and turn boosts last m_endDelay, and invincibility lasts m_invincibleTime,
		// which can be different.
		m_myStatusSystem.AddStatus(new CStatusSpeedBoost(Actor, m_endDelay, m_speedBoost, m_speedAccel, false));
		m_myStatusSystem.AddStatus(new CStatusTurnSpeedBoost(Actor, m_endDelay, m_turnRateBoost, false));
		m_myStatusSystem.AddStatus(new CStatusInvincible(Actor, m_invincibleTime, false));
		m_myStatusSystem.RemoveStatus<CDMFreezeStatus>();
	}
	
	protected override void OnEnd()
	{
		base.OnEnd();
		m_turnSem.Unlock();
		m_myMotorEngine.LockWalking(false);
		// The damage area is turned off here and in OnInterrupt, along with the
		// walking lock.
		m_instantiatedDamageArea.SetActiveRecursively(false);
	}
	
	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_turnSem.Unlock();
		m_myMotorEngine.LockWalking(false);
		m_instantiatedDamageArea.SetActiveRecursively(false);
	}
}
