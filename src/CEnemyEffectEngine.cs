/*
 * Drives an enemy's visual and sound effects from the events its Actor raises. Each event maps to
 * one of the effect slots declared on the class, and most play through CFxManager as networked
 * links. Awake wires every handler. The hit and death handlers walk the command's Parent chain to
 * decide whether a critical variant plays. Status handlers keep looping effects in the protected
 * CFxOffset fields so exit events and StopAllStates can stop them later. Dungeon-master possession
 * shows a hat renderer and a networked projector, with RPCs keeping the projector reference and
 * its visibility in step across peers. Mud areas swap between idle and move loops as the enemy
 * stops and starts moving.
 */
using UnityEngine;

[CEffectSlot("OnFreezed")]
[CEffectSlot("OnBurned")]
[CEffectSlot("OnInvisibleIn")]
[CEffectSlot("OnDeath")]
[CEffectSlot("OnLightiningHit")]
[CEffectSlot("OnLightiningCriticalHit")]
[CEffectSlot("OnTaunted")]
[CEffectSlot("OnIceCriticalHit")]
[CEffectSlot("OnFireHit")]
[CEffectSlot("OnFireCriticalHit")]
[CEffectSlot("OnCriticalHit")]
[CEffectSlot("OnHit")]
[CEffectSlot("OnAnyCriticalHit")]
[CEffectSlot("OnSlowed")]
[CEffectSlot("OnHeal")]
[CEffectSlot("OnInvencible")]
[CEffectSlot("OnMudIdle")]
[CEffectSlot("OnDMFreeze")]
[CEffectSlot("OnDMHeal")]
[CEffectSlot("OnDmBlink")]
[CEffectSlot("OnMudMove")]
[CEffectSlot("OnInvisibleOut")]
[CEffectSlot("OnSummon")]
[CEffectSlot("OnIceHit")]
public class CEnemyEffectEngine : CBaseEffectEngine
{
    /// <summary>
    /// Springers launched by RPCFlyWeapon when the enemy dies; a null or empty array skips that RPC
    /// entirely.
    /// </summary>
    public CSpringer[] m_flyingObjects;
    public Renderer m_dmHat;
    public GameObject m_dmPossessionProjectorPrefab;

    /// <summary>
    /// Set on the possessing machine by CNetwork.Instantiate and on every peer by
    /// RPCSetProjectorVariable; the visibility RPCs do nothing while it is unset.
    /// </summary>
    private GameObject m_dmPossessionProjector;

    /// <summary>
    /// Mud move loop; StartMoving stops the idle loop before starting this one, and StopMoving
    /// stops this one before starting the idle loop.
    /// </summary>
    private CFxOffset m_envMoveEffect;

    private CFxOffset m_envIdleEffect;

    /// <summary>
    /// Can only become true on the owning machine, between ENTER_ENVIRONMENT and EXIT_ENVIRONMENT,
    /// since both handlers return early elsewhere; StartMoving and StopMoving read it.
    /// </summary>
    private bool m_onMudArea;
    
    /// <summary>
    /// Handles of looping status effects, kept so the matching ON_STATUS_EXIT branch or
    /// StopAllStates can stop them.
    /// </summary>
    protected CFxOffset m_burnFx;
    protected CFxOffset m_invFx;
    protected CFxOffset m_slowFx;
    protected CFxOffset m_explosiveFx;
    protected CFxOffset m_tauntedFx;

    public override void Awake()
    {
        base.Awake();
        
        if (m_dmHat)
            m_dmHat.tag = "NOT_VANISH";

        // Base callbacks are registered in Awake; the subclasses shown here add their own in
        // Start, after calling base.Start.
        Actor.RegisterCallback(EEvents.ON_START_MOVING, StartMoving);
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, StopMoving);
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, delegate(EEvents id, object data)
        {
        	CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
        });
        // Any ability name other than PA_BLINK or PA_HEAL falls through to OnDMFreeze; data that
        // is not a CDMPossessionAbility plays nothing.
        Actor.RegisterCallback(EEvents.DM_POSSESSION_ABILITY_CAST, delegate(EEvents id, object data)
        {
	        if (data is CDMPossessionAbility)
	        {
	        	if (((CDMPossessionAbility)data).GetName() == "PA_BLINK")
		           	CFxManager.GetInstance().PlayLink(this, "OnDmBlink", EFxControl.Networked);
		        else if (((CDMPossessionAbility)data).GetName() == "PA_HEAL")
		           	CFxManager.GetInstance().PlayLink(this, "OnDMHeal", EFxControl.Networked);
		        else
			       	CFxManager.GetInstance().PlayLink(this, "OnDMFreeze", EFxControl.Networked);
        	}
        });
        Actor.RegisterCallback(EEvents.ON_ICE_CUBE_HIT, IceCubeHit);
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, StartAttack);
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Die);
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusRemoval);
        Actor.RegisterCallback(EEvents.DM_POSSESSED_IN, DMPossessedIn);
        Actor.RegisterCallback(EEvents.DM_POSSESSED_OUT, DMPossessedOut);
        Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT, EnterEnvironmentArea);
        Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT, ExitEnvironmentArea);
        
        // Only a positive life change plays OnHeal; a change of 0 or a negative one plays nothing.
        Actor.RegisterCallback(EEvents.CHANGE_LIFE, delegate(EEvents id, object data) {   			
        	if ((int)data > 0)
	        	CFxManager.GetInstance().PlayLink(this, "OnHeal", EFxControl.Networked);
        });
        
        // Turning invisible plays the OnInvisibleOut slot; while possessed, every peer is then
        // told to hide the projector and hat, though the RPC acts only where IsMeshOwner is false.
        Actor.RegisterCallback(EEvents.TURN_INVISIBLE, delegate(EEvents id, object data) {
        	CFxManager.GetInstance().PlayLink(this, "OnInvisibleOut", EFxControl.Networked);

        	if (IsDMPossessed())
            	CNetwork.Call("RPCEnemyBecameInvinsible", this, RPCMode.All, new object[0]);
        });
        
        // Mirror of the invisible case: plays OnInvisibleIn and, while possessed, has non-owner
        // peers show the projector and hat again.
        Actor.RegisterCallback(EEvents.TURN_VISIBLE, delegate(EEvents id, object data) {
        	CFxManager.GetInstance().PlayLink(this, "OnInvisibleIn", EFxControl.Networked);

        	if (IsDMPossessed())
            	CNetwork.Call("RPCEnemyBecameVisible", this, RPCMode.All, new object[0]);
        });
    }
    
    [CriticalRPC]
    protected void RPCEnemyBecameVisible()
    {
    	// The mesh owner is skipped, and a peer whose projector reference is still unset does
    	// nothing.
    	if (!IsMeshOwner() && m_dmPossessionProjector)
    	{
    		m_dmPossessionProjector.GetComponent<Projector>().enabled = true;
    		DMHatToggle(true);
    	}
    }
    
    [CriticalRPC]
    protected void RPCEnemyBecameInvinsible()
    {
    	if (!IsMeshOwner() && m_dmPossessionProjector)
    	{
    		m_dmPossessionProjector.GetComponent<Projector>().enabled = false;
    		DMHatToggle(false);
    	}
    }

    /// <summary>
    /// An ice cube hit removes the whole enemy object across the network instead of playing an
    /// effect.
    /// </summary>
    protected virtual void IceCubeHit(EEvents id, object data)
    {
        CNetwork.Destroy(gameObject);
    }

    protected virtual void Die(EEvents p_id, object data)
    {
        // Springers fly only when at least one is assigned; the RPC goes to all peers so each
        // launches its own copies.
        if (m_flyingObjects != null && m_flyingObjects.Length > 0)
        {
            CNetwork.Call("RPCFlyWeapon", this, RPCMode.All, new object[0]);
        }
		
		// The tint and status loops are cleared before the death effects play, so no burn, slow or
		// other status loop stays on the dying enemy.
		ReturnToBaseColor();

        StopAllStates();
        
        // Walks from the command up through its Parent chain and stops at the first critical one.
        // For example, a non-critical command whose parent is critical ends with critical true and
        // plays OnAnyCriticalHit once; a chain with no critical link leaves critical false.
        CBaseCmd bc = data as CBaseCmd;
        CBaseCmd cmd = bc;
        bool critical = false;
        while (cmd != null)
        {
            critical = cmd.m_critical;
            cmd = cmd.Parent;
            if (critical)
            {
                CFxManager.GetInstance().PlayLink(this, "OnAnyCriticalHit", EFxControl.Networked);
                break;
            }
        }
        // Whether the killing command itself was an ice cube command is passed on so overrides of
        // CreateDeathFX can pick a variant.
        CreateDeathFX(critical, bc is CIceCubeCmd);
    }
    
    /// <summary>
    /// The default ignores both flags and plays OnDeath; subclasses can override it to vary the
    /// effect for critical or ice cube kills.
    /// </summary>
    protected virtual void CreateDeathFX(bool isCritical, bool isIceCubed)
    {
        CFxManager.GetInstance().PlayLink(this, "OnDeath", EFxControl.Networked);
    }

    [CriticalRPC]
    public void RPCFlyWeapon()
    {
        // Only springers that exist and are active fly. Each is scheduled for destruction 7
        // seconds later and has its MeshCollider enabled, if it has one, before Fly is called.
        foreach (CSpringer springer in m_flyingObjects)
        {
            if (springer && springer.gameObject.active)
            {
                springer.GetComponent<CDelayedDestroy>().Activate(7.0f);
                if (springer.GetComponent<MeshCollider>())
                    springer.GetComponent<MeshCollider>().enabled = true;
                springer.Fly();
            }
        }
    }

    /// <summary>
    /// Disabling the object stops every held status loop; the mud loops are not touched here.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        StopAllStates();
    }

    /// <summary>
    /// Each field is passed by ref so StopAndClear can reset the field as well as stop the effect.
    /// </summary>
    protected virtual void StopAllStates()
    {
        StopAndClear(ref m_explosiveFx);
        StopAndClear(ref m_slowFx);
        StopAndClear(ref m_invFx);
        StopAndClear(ref m_burnFx);
        StopAndClear(ref m_tauntedFx);
    }

    protected virtual void HitTaken(EEvents p_id, object data)
    {
        // Same Parent-chain walk as in Die, but here the critical flag only selects which effect
        // variants play.
        CBaseCmd bc = data as CBaseCmd;
        CBaseCmd cmd = bc;
        bool critical = false;
        while (cmd != null)
        {
            critical = cmd.m_critical;
            cmd = cmd.Parent;
            if (critical)
                break;
        }

        // Only damage commands play hit effects. When CGPLife reports that this damage amount will
        // kill, hit effects are skipped and death is left to the ON_ZERO_LIFE handler.
        var dmgCmd = data as CDamageCmd;
        if (dmgCmd != null)
        {
            var life = GetComponent<CGPLife>();
            if (life && life.WillDie(dmgCmd.m_damage))
                return;
            SpecificHitTaken(dmgCmd.m_type, critical);
        }
    }

    /// <summary>
    /// Picks the per-element slot: a critical FIRE hit plays OnFireCriticalHit and then
    /// OnAnyCriticalHit, while a normal ICE hit plays only OnIceHit. Damage types outside the four
    /// cases play no element slot but still get OnAnyCriticalHit when critical.
    /// </summary>
    protected virtual void SpecificHitTaken(EDamageType type, bool critical)
    {
        switch (type)
        {
            case EDamageType.FIRE:
                if (critical)
                    CFxManager.GetInstance().PlayLink(this, "OnFireCriticalHit", EFxControl.Networked);
                else
                    CFxManager.GetInstance().PlayLink(this, "OnFireHit", EFxControl.Networked);
                break;
                
            case EDamageType.ICE:
                if (critical)
                    CFxManager.GetInstance().PlayLink(this, "OnIceCriticalHit", EFxControl.Networked);
                else
                    CFxManager.GetInstance().PlayLink(this, "OnIceHit", EFxControl.Networked);
                break;
            
            case EDamageType.LIGHTNING:
                if (critical)
                    CFxManager.GetInstance().PlayLink(this, "OnLightiningCriticalHit", EFxControl.Networked);
                else
                    CFxManager.GetInstance().PlayLink(this, "OnLightiningHit", EFxControl.Networked);
                break;
            
            case EDamageType.NORMAL:

                if (critical)
                    CFxManager.GetInstance().PlayLink(this, "OnCriticalHit", EFxControl.Networked);
                else
                    CFxManager.GetInstance().PlayLink(this, "OnHit", EFxControl.Networked);
                break;
        }
        
        if (critical)
            CFxManager.GetInstance().PlayLink(this, "OnAnyCriticalHit", EFxControl.Networked);
    }

    [CriticalDelegate]
    protected virtual void StatusEnter(EEvents id, object data)
    {
        // Null status data is ignored, and a status that matches none of the branches plays
        // nothing.
        if (data == null)
            return;
            
        if (data is CStatusInvincible)
        {
            // Only invincibility that asks for feedback shows it. The delegate adds a yellow aura
            // and plays a LocalOnly effect on each machine that runs it, so each machine keeps its
            // own m_invFx handle.
            if (((CStatusInvincible)data).NeedFxFeedback)
            {
	            CallAll(new DNetworkedDelegate(
					delegate () {
		                AddAura(Color.yellow, 10);
						m_invFx = CFxManager.StaticPlay("Global/Invincible", gameObject, EFxControl.LocalOnly);
					}));
            }
        }
        else if (data is CStatusBurnDamage)
        {
            // Re-applying a status stops the loop already held before replacing the handle, so a
            // second burn never leaves the first loop playing without a reference.
            StopAndClear(ref m_burnFx);
            m_burnFx = CFxManager.GetInstance().PlayLink(this, "OnBurned", EFxControl.NetworkedWithControl);
        }
        else if (data is CStatusSlow)
        {
            StopAndClear(ref m_slowFx);
            m_slowFx = CFxManager.GetInstance().PlayLink(this, "OnSlowed", EFxControl.NetworkedWithControl);
        }
        else if (data is CStatusToggleAggression)
        {
            StopAndClear(ref m_tauntedFx);
            m_tauntedFx = CFxManager.GetInstance().PlayLink(this, "OnTaunted", EFxControl.NetworkedWithControl);
        }
        else if (data is CStatusCurse)
        {
            // The magenta curse tint lasts for the time the status has left when it is applied.
            SetBackgroundColor(Color.magenta, ((CStatusCurse)data).GetTimeLeft());
        }
        else if (data is CStatusObfuscated) 
        {
            //Toggle for enemies
			if (CMatchController.GetInstance().IsDMMachine())
			{
				// On the DM machine the HUD and possession projector are hidden only for the other
				// machines; elsewhere the HUD is hidden on every machine.
				CallOthers("ToggleHUD", false);
				CallOthers("ToggleDMProjector", false);				
			}
			else 
				CallAll("ToggleHUD", false);
        }
    }

    [CriticalRPC]
    protected void ToggleHUD(bool p_toggle)
    {
        // Searches the children, and an enemy without a CEnemyHUD is ignored.
        CEnemyHUD hud = GetComponentInChildren<CEnemyHUD>();
        if(hud != null)
        {
            hud.SetVisible(p_toggle);
        }
    }

    protected virtual void StatusRemoval(EEvents id, object data)
    {
        if (data == null)
            return;
            
        if (data is CStatusInvincible)
        {
            // Undoes the invincible entry on every machine by removing the same yellow aura and
            // stopping the local effect; unlike entry, it does not check NeedFxFeedback.
            CallAll(new DNetworkedDelegate(
            	delegate () {
		            RemoveAura(Color.yellow, 10);
		            if (m_invFx != null)
		            {
		                m_invFx.Stop();
		                m_invFx = null;
		            }
				}));
        }
        else if (data is CStatusExplosiveShot)
        {
            // The explosion plays where the explosive shot effect sits, or 0.3 units along the
            // enemy's up axis when no such handle is held; the handle is then cleared.
            Vector3 fxPos = m_explosiveFx != null ? m_explosiveFx.transform.position : transform.position + transform.up * 0.3f;
            CFxManager.StaticPlay("Players/Rogue/CSExplosiveShotExplosion", fxPos);
            StopAndClear(ref m_explosiveFx);
        }
        else if (data is CStatusBurnDamage)
            StopAndClear(ref m_burnFx);
        else if (data is CStatusSlow)
            StopAndClear(ref m_slowFx);
        else if (data is CStatusToggleAggression)
            StopAndClear(ref m_tauntedFx);
        else if (data is CStatusObfuscated)
        {
            // The HUD returns on every machine, and only the DM machine restores the projector for
            // the others, matching what the enter branch hid.
            CallAll("ToggleHUD", true);
            if (CMatchController.GetInstance().IsDMMachine())
                CallOthers("ToggleDMProjector", true);
        }
    }
		
    protected bool IsDMPossessed()
    {
        // Actors that are not CEnemyActor count as not possessed.
        if(Actor is CEnemyActor && ((CEnemyActor)Actor).IsDMPossessed())
        {
            return true;
        }
        return false;
    }
    public void DMPossessedIn(EEvents id, object data)
    {
        SpecificPossessChanges();
    }
    public void DMPossessedOut(EEvents id, object data)
    {
        SpecificPossessOutChanges();
    }
    
    private void StartMoving(EEvents id, object data)
    {
        // Movement changes the effects only inside mud; the idle loop is stopped first so the two
        // loops never overlap.
        if (m_onMudArea)
        {
            if (m_envIdleEffect)
            {
                m_envIdleEffect.Stop();
                m_envIdleEffect = null;   
            }
        
            m_envMoveEffect = CFxManager.GetInstance().PlayLink(this, "OnMudMove", EFxControl.NetworkedWithControl);
        }
    }

    private void StopMoving(EEvents id, object data)
    {
        // Any move loop is always stopped, while the idle loop starts only while m_onMudArea
        // holds.
        if (m_envMoveEffect)
        {
            m_envMoveEffect.Stop();
            m_envMoveEffect = null;
        }
           
        if (m_onMudArea)
           m_envIdleEffect = CFxManager.GetInstance().PlayLink(this, "OnMudIdle", EFxControl.NetworkedWithControl);
    }

    /// <summary>
    /// Empty hook that subclasses override to react to ON_START_ATTACKING.
    /// </summary>
    protected virtual void StartAttack(EEvents id, object data)
    {
    }

    public virtual void SpecificPossessChanges()
    {
        // value is true when an invisible status reports invisibility, and the hat and projector
        // then start off; possessing an invisible enemy sends DMHatToggle(false) and
        // ToggleDMProjector(false).
        bool value = false;
		var invisStatus = Actor.GetStatus<CStatusInvisible>();
		if(invisStatus != null)
		{
			value = invisStatus.IsInvisible();
		}
		// AllBuffered lets peers that connect later also receive the hat state.
		CNetwork.Call("DMHatToggle", this, RPCMode.AllBuffered, new object[] { !value });
        if (m_dmPossessionProjectorPrefab)
        {
            // Only the possessing machine instantiates the projector. Its reference is sent to all
            // peers before the visibility toggle goes to the others, because ToggleDMProjector
            // acts only once the reference is set.
            m_dmPossessionProjector = (GameObject)CNetwork.Instantiate(m_dmPossessionProjectorPrefab, transform.position, Quaternion.identity);
            CNetwork.Call("RPCSetProjectorVariable", this, RPCMode.All, new object[] { m_dmPossessionProjector });
            CNetwork.Call("ToggleDMProjector", this, RPCMode.Others, new object[] { !value });
            // Attaches the projector to this enemy through its CSetParentComponent.
            m_dmPossessionProjector.GetComponent<CSetParentComponent>().SetParentProjector(gameObject);
        }
    }

    public virtual void SpecificPossessOutChanges()
    {
        // Hides the hat on every peer, buffered for later ones, and destroys the projector over
        // the network when this machine holds a reference.
        CNetwork.Call("DMHatToggle", this, RPCMode.AllBuffered, new object[] { false });
        if (m_dmPossessionProjector)
            CNetwork.Destroy(m_dmPossessionProjector);
    }
    
    [CriticalRPC]
    protected void DMHatToggle(bool toggle)
    {
        // With no hat renderer assigned this does nothing.
        if (m_dmHat)
            m_dmHat.enabled = toggle;
    }
    
    [CriticalRPC]
    protected void RPCSetProjectorVariable(GameObject proj)
    {
        // Gives every peer the reference that ToggleDMProjector and the visibility RPCs need.
        m_dmPossessionProjector = proj;
    }
    
    [CriticalRPC]
    protected void ToggleDMProjector(bool p_toggle)
    {
        if (m_dmPossessionProjector)
            m_dmPossessionProjector.GetComponent<Projector>().enabled = p_toggle;
    }
    
    public void EnterEnvironmentArea(EEvents id, object data)
    {
        // Non-owners return early and leave m_onMudArea false, so only the owner starts mud
        // effects, and it starts them as networked links.
        if (!CNetwork.IsMine(gameObject))
            return;
            
        m_onMudArea = true;
    
        // On entry, picks the loop that matches the current motion; after that, StartMoving and
        // StopMoving swap the loops.
        if (Actor.IsMoving())
            m_envMoveEffect = CFxManager.GetInstance().PlayLink(this, "OnMudMove", EFxControl.NetworkedWithControl);
        else
            m_envIdleEffect = CFxManager.GetInstance().PlayLink(this, "OnMudIdle", EFxControl.NetworkedWithControl);
    }
    
    public void ExitEnvironmentArea(EEvents id, object data)
    {
        if (!CNetwork.IsMine(gameObject))
            return;
            
        // Clearing the flag first means later movement events start no mud loops; both held loops
        // are then stopped.
        m_onMudArea = false;
    
        if (m_envMoveEffect)
        {
            m_envMoveEffect.Stop();
            m_envMoveEffect = null;
        }
        
        if (m_envIdleEffect)
        {
            m_envIdleEffect.Stop();
            m_envIdleEffect = null;   
        }
    }
}

/* Standardized class name for minibosses to make enemy selection between mobs and minibosses unnecessary*/
public class CEnemyMiniBossEffectEngine : CEnemyEffectEngine {}

/* Standardized class name for special enemies */
public class CEnemySpecialEffectEngine : CEnemyEffectEngine {}
