/// <summary>
/// Plays the chained grumbt atroz's effects: a sleeping loop started by the owner, an enrage loop
/// after the floor chain is released, a chain attack loop, and attack and death effects. The
/// looping effects are held in fields so later events can stop them.
/// </summary>
[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnChainEnrage")]
[CEffectSlot("OnFloorRelease")]
[CEffectSlot("OnDeath")]
[CEffectSlot("OnChainAttack")]
[CEffectSlot("OnSleepState")]
public class CGrumbtAtrozEffectEngine : CEnemyBasicEffectEngine
{
	private CFxOffset m_enrageFX;
	private CFxOffset m_sleepingFX;
	private CFxOffset m_chainAttackFX;
	
	public override void Start()
	{
		base.Start();

		// Only the owner of a chained actor starts the sleep loop, in the buffered networked mode,
		// so peers that join later can see it too.
		if (CNetwork.IsMine(networkView) && Actor is CGrumbtAtrozChainedActor)
				m_sleepingFX = CFxManager.GetInstance().PlayLink(this, "OnSleepState", EFxControl.NetworkedWithControlBuffered);
		
		//Floor chain release
        Actor.RegisterCallback(EEvents.FLOOR_CHAIN_RELEASE, delegate(EEvents id, object data) 
        {
        	// Release ends the sleep loop, starts the enrage loop that is kept until END_ENRAGE,
        	// and plays a one-shot release effect.
        	StopAndClear(ref m_sleepingFX);
        	m_enrageFX = CFxManager.GetInstance().PlayLink(this, "OnChainEnrage", EFxControl.NetworkedWithControlBuffered);
        	CFxManager.GetInstance().PlayLink(this, "OnFloorRelease", EFxControl.Networked);
		});
		
		//Stop when enrage ends
        Actor.RegisterCallback(EEvents.END_ENRAGE, delegate(EEvents id, object data) 
        {
        	StopAndClear(ref m_enrageFX);
		});
		
		//Attack start
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data) 
        {
        	CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
		});
		
		//Chain attack start and stop
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, delegate(EEvents id, object data) 
        {
        	if (data is CChainAttackTool)
				m_chainAttackFX = CFxManager.GetInstance().PlayLink(this, "OnChainAttack", EFxControl.NetworkedWithControl);
		});
        Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, delegate(EEvents id, object data) 
        {
        	// Any skill end stops the chain attack loop, whatever skill the data names.
        	StopAndClear(ref m_chainAttackFX);
		});
	}

    protected override void Die(EEvents p_id, object data)
    {
        // Base death handling runs first, then this class's OnDeath slot plays.
        base.Die(p_id, data);
        CFxManager.GetInstance().PlayLink(this, "OnDeath", EFxControl.Networked);
    }
}
