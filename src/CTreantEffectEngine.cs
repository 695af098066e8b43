/*
 * Drives the visual and sound effects of a treant enemy by reacting to actor events registered in
 * Start. Skill events are told apart by the runtime type of the event data, so one callback covers
 * several skills. The looping effects started for berserk and for both frenzy skills are kept as
 * CFxOffset handles, so later events can stop them and clear the fields. A match object is lit and
 * then thrown through two critical RPCs sent to all peers, so every client changes its own copy
 * and not only the one handling the event.
 */
using UnityEngine;

[CEffectSlot("LumberMode")]
[CEffectSlot("OnFireMatchEnterBerserk")]
[CEffectSlot("OnUltraTeleportDissapear")]
[CEffectSlot("OnEnterBerserk")]
[CEffectSlot("OnUltraTeleportAppear")]
[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnDMStartAttack")]
[CEffectSlot("WindBegin")]
[CEffectSlot("LumberMode2")]
public class CTreantEffectEngine : CEnemySpecialEffectEngine
{
	/// <summary>
	/// Shown by RPCTurnOnMatch, then detached and thrown by RPCThrowMatch, which reads its
	/// renderer, collider and rigidbody.
	/// </summary>
	public GameObject m_fireMatch;
	/// <summary>
	/// Optional; when it is unset, RPCThrowMatch keeps the current texture of the match's material.
	/// </summary>
	public Texture2D m_burnMatchTexture;
	/// <summary>
	/// Handles to the berserk effect and its loop sound, which are stopped and cleared when life
	/// reaches zero.
	/// </summary>
	CFxOffset m_berserkFx,m_berserkLoopSound;
	CFxOffset m_lumberMode;
	CFxOffset m_lumberMode2;
	public CTreantEffectEngine() {}
	public override void Start()
	{
		base.Start();
		Actor.RegisterCallback(EEvents.ENTER_BERSERK, delegate(EEvents id, object data)
		{
			// The berserk effect and loop sound start only after a delay of 1.9 passed to
			// CallAsync, while the match effect and cast sound below play at once.
			CallAsync(1.9f, new AsyncOp(() => { m_berserkFx = CFxManager.GetInstance().PlayLink(this, "OnEnterBerserk",EFxControl.NetworkedWithControl); 
			m_berserkLoopSound = CFxManager.StaticPlay("Sounds/Enemies/CK/Treant/BerserkLoop", gameObject); }));
			CFxManager.GetInstance().PlayLink(this, "OnFireMatchEnterBerserk", EFxControl.NetworkedWithControl);
			PlaySound(0f, "Sounds/Enemies/CK/Treant/BerserkCast");
		});
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate(EEvents id, object data) 
		{
			if(m_berserkFx!=null)
			{
				m_berserkFx.Stop();
				m_berserkFx = null;
			}
			if(m_berserkLoopSound!=null)
			{
				m_berserkLoopSound.Stop();
				m_berserkLoopSound = null;
			}
			PlaySound(0f, "Sounds/Enemies/CK/Treant/Death");
		});
		Actor.RegisterCallback(EEvents.ON_ULTRA_LOG_SPAWN, delegate(EEvents id, object data) { PlaySound(0f, "Sounds/Enemies/CK/Treant/UltraLogSpawn"); });
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, delegate(EEvents id, object data) 
		{
			if (data is CAreaStunTool)
			{
				// The area stun uses a separate link when a CDMCommanderFrag component is on this
				// object.
				if(GetComponent<CDMCommanderFrag>())
					CFxManager.GetInstance().PlayLink(this, "OnDMStartAttack", EFxControl.Networked);
				else
					CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
				PlaySound(0f, "Sounds/Enemies/CK/Treant/AxeAttack");
			}
			else if (data is CTreantBerserk)
			{
				// Sent to all peers so the match becomes visible on every client.
				CNetwork.Call("RPCTurnOnMatch", this, RPCMode.All);
			}
			else if (data is CTreantLogUltra)
			{
				CFxManager.GetInstance().PlayLink(this, "OnUltraTeleportDissapear", EFxControl.Networked);
				PlaySound(0f, "Sounds/Enemies/CK/Treant/GiantLogStart");
			}
			else if (data is CTreantLogTool)
				PlaySound(0f, "Sounds/Enemies/CK/Treant/LogCast");
			else if (data is CTreantAxeFrenzy || data is CTreantAxeFrenzyPve)
			{
				// Both lumber handles are stored so that the end or interrupt of either frenzy
				// variant can stop them; starting a frenzy again before that replaces the stored
				// handles.
				m_lumberMode = CFxManager.GetInstance().PlayLink(this, "LumberMode", EFxControl.NetworkedWithControl);
				m_lumberMode2 = CFxManager.GetInstance().PlayLink(this, "LumberMode2", EFxControl.NetworkedWithControl);
			}
		});
		Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, delegate(EEvents id, object data) {
			if(data is CTreantBerserk)
			{
				// Deploying the berserk skill throws the match on every peer.
				CNetwork.Call("RPCThrowMatch", this, RPCMode.All);
			}
			else if(data is CTreantAxeArm)
			{
				PlaySound(0f, "Sounds/Enemies/CK/Treant/RootCast");
			}
			else if (data is CTreantLogUltra)
			{
				CFxManager.GetInstance().PlayLink(this, "OnUltraTeleportAppear", EFxControl.Networked);
			}
			else if (data is CTreantUltra)
			{
				CFxManager.GetInstance().PlayLink(this, "WindBegin", EFxControl.Networked);;
			}
		});
		// Ending or interrupting either frenzy variant stops lumber mode.
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, delegate(EEvents id, object data) 
		{
			if(data is CTreantAxeFrenzy || data is CTreantAxeFrenzyPve)
			{
				if(m_lumberMode!=null)
				{
					m_lumberMode.Stop();
					m_lumberMode = null;
				}
				if(m_lumberMode2!=null)
				{
					m_lumberMode2.Stop();
					m_lumberMode2 = null;
				}
			}
		});
		Actor.RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, delegate(EEvents id, object data) 
		{
			if(data is CTreantAxeFrenzy || data is CTreantAxeFrenzyPve)
			{
				if(m_lumberMode!=null)
				{
					m_lumberMode.Stop();
					m_lumberMode = null;
				}
				if(m_lumberMode2!=null)
				{
					m_lumberMode2.Stop();
					m_lumberMode2 = null;
				}
			}
		});
		Actor.RegisterCallback(EEvents.FOOTSTEP, new DActorSystemEvent(Footstep));
	}
	[CriticalRPC]
	protected void RPCTurnOnMatch()
	{
		m_fireMatch.renderer.enabled = true;
	}
	protected override void HitTaken(EEvents p_id, object data)
	{
		base.HitTaken(p_id, data);
		PlaySound(0, "Sounds/Enemies/CK/Treant/HitTaken");
	}
	[CriticalRPC]
	protected void RPCThrowMatch()
	{
		// The thrown match switches to m_burnMatchTexture if one is assigned. It then gets
		// collision and physics, is pushed opposite the treant's facing with force 3000 and is
		// spun about the treant's right axis with torque 1000. Finally it is unparented, so it no
		// longer follows the treant.
		if (m_burnMatchTexture)
			m_fireMatch.renderer.material.mainTexture = m_burnMatchTexture;
		m_fireMatch.collider.enabled = true;
		m_fireMatch.rigidbody.useGravity = true;
		m_fireMatch.rigidbody.isKinematic = false;
		m_fireMatch.rigidbody.AddForce(-transform.forward * 3000);
		m_fireMatch.rigidbody.AddTorque(transform.right * 1000);
		m_fireMatch.transform.parent = null;
	}
	protected void Footstep(EEvents p_id, object data)
	{
		PlaySound(0f, "Sounds/Enemies/CK/Treant/Footstep");
	}
}
