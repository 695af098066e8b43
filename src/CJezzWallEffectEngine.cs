/*
 * Plays networked effects and sounds for the wall: the summon effect at Start, and the hit,
 * tier-change and death effects in answer to its actor's events. The slot names passed to PlayLink
 * match the four CEffectSlot attributes. It also adds a yellow aura while a CStatusInvincible
 * status is active and removes it when that status exits.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
[CEffectSlot("OnHit")]
[CEffectSlot("WallTierChanged")]
[CEffectSlot("OnDeath")]
public class CJezzWallEffectEngine : CBaseEffectEngine
{
	public override void Awake()
	{
		base.Awake();

		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDie));

		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(OnStatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(OnStatusExit));

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(HitTaken));

		// CJezzWallActor raises WALL_TIER_CHANGED from its stage RPC for stages with m_specialFx
		// set, on each peer that runs the RPC.
		Actor.RegisterCallback(EEvents.WALL_TIER_CHANGED, new DActorSystemEvent(WallTierChanged));
	}

	public override void Start()
	{
		base.Start();
		
		CFxManager.GetInstance().PlayLink(this, "OnSummon",EFxControl.Networked);
		PlaySound("Sounds/Others/SnakeWall/OnSummon");
	}
	
	protected void HitTaken(EEvents p_id, object data)
	{
		CFxManager.GetInstance().PlayLink(this, "OnHit", EFxControl.Networked);
		PlaySound("Sounds/Others/SnakeWall/OnHit");
    }
	
	protected void WallTierChanged(EEvents p_id, object data)
	{
		CFxManager.GetInstance().PlayLink(this, "WallTierChanged", EFxControl.Networked);
		PlaySound("Sounds/Others/SnakeWall/OnTierChanged");
	}
	
	protected void OnDie(EEvents p_id, object data)
	{
		CFxManager.GetInstance().PlayLink(this, "OnDeath", EFxControl.Networked);
		PlaySound("Sounds/Others/SnakeWall/OnDeath");
	}
	
	private void OnStatusEnter(EEvents id, object data)
	{
		if (data is CStatusInvincible)
		{
			// The same colour and value are passed to RemoveAura on exit, pairing the two calls.
			AddAura(Color.yellow, 10);
		}
	}

	private void OnStatusExit(EEvents id, object data)
	{
		if ((data is CStatusInvincible))
		{
			RemoveAura(Color.yellow, 10);
		}
	}
}
