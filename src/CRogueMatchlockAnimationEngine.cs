/*
 * Plays and stops a hero's named clips from actor events. Grab, walk, tired and mud flags, shared
 * across handlers, decide which idle or walk variant PlayIdle and PlayWalkAnimation choose. The
 * start-walking handler runs its own variant chain, which includes a mud branch. The optional
 * m_miniGun object starts hidden, is shown while the cooldown skill runs, and is hidden when the
 * skill ends or is interrupted and on death. The backstab and riding handlers pick a clip from the
 * runtime type of the event data.
 */
using UnityEngine;

public class CRogueMatchlockAnimationEngine : CNetworkedAnimationEngine
{
	/// <summary>
	/// Optional. Each use below is guarded by a null check, so if it is left unassigned, the show
	/// and hide steps are skipped.
	/// </summary>
	public Transform m_miniGun;
	public Vector3 m_walkingGunPos = new Vector3(1.254f , 0.238f ,-0.527f);
	public Vector3 m_walkingGunRot = new Vector3(348.99f ,111.479f ,245.398f );

	/// <summary>
	/// m_isGrabing is cleared only in GrabInterrupt, and m_onMud changes only on the locally owned
	/// object.
	/// </summary>
	private bool m_isGrabing = false;
	private bool m_isWalking = false;
	private bool m_tired = false;
	private bool m_onMud = false;

	protected override void OnStart() {
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnStopAttack);
		Actor.RegisterCallback(EEvents.START_ROGUE_MELEE_ATTACK, OnStartMeleeAttack);
		Actor.RegisterCallback(EEvents.STOP_ROGUE_MELEE_ATTACK, OnStopMeleeAttack);
		Actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB, OnStartBackStab);
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, OnStartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, OnEndCooldownSkill);
		// An interrupted cooldown skill goes through the same end handler, so the minigun is
		// hidden in both cases.
		Actor.RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, OnEndCooldownSkill);
		
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, OnStartSuperSkill);
		Actor.RegisterCallback(EEvents.ON_REVIVE, OnRevived);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDead);
		Actor.RegisterCallback(EEvents.ON_ROLLING, OnRolling);
		Actor.RegisterCallback(EEvents.ON_ROLL_INTERRUPT, OnInterruptRoll);
		Actor.RegisterCallback(EEvents.ON_KNOCKBACK_START, OnKnockback);
		
		Actor.RegisterCallback(EEvents.ON_GRAB_START, StartGrab);
		Actor.RegisterCallback(EEvents.ON_GRAB_DEPLOY, DeployGrab);
		Actor.RegisterCallback(EEvents.ON_GRAB_END, EndGrab);
		Actor.RegisterCallback(EEvents.ON_THROW_START, StartThrow);
		Actor.RegisterCallback(EEvents.ON_THROW_END, EndThrow);
		Actor.RegisterCallback(EEvents.ON_GRAB_INTERRUPT, GrabInterrupt);
		
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_START, OnTiredStart);
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_END, OnTiredEnd);
		Actor.RegisterCallback(EEvents.OPEN_CHEST, OnChestOpen);
		
		Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);

		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);
		Actor.RegisterCallback(EEvents.LOBBY_IDLE, LobbyIdle);
		
		// Hidden at start; only OnStartCooldownSkill shows it.
		if(m_miniGun){
			m_miniGun.gameObject.SetActiveRecursively(false);
		}

		Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT, EnterEnvironmentArea);
		Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT, ExitEnvironmentArea);

		Actor.RegisterCallback(EEvents.START_RAISING_HERO, delegate(EEvents id, object data){
				GetAnimation("helpingIdle").Play();
				});
		Actor.RegisterCallback(EEvents.STOP_RAISING_HERO, delegate(EEvents id, object data){
				GetAnimation("helpingIdle").Stop();
				});


		Actor.RegisterCallback(EEvents.ON_ANY_HIT, delegate(EEvents id, object data){
				GetAnimation("hitTaken").Play();
				});
		
		// Every flag is still false here, so this plays plain idle.
		PlayIdle();		
	}

	private void StatusEnter(EEvents id, object data){
		if(data is CStunnedStatus && !GetAnimation("stunIdle").IsPlaying()){
			GetAnimation("stunIdle").Play();
		}
	}
	
	private void StatusExit(EEvents id, object data){
		// The check runs 0.01 seconds later, after a null check on the actor. The stun clip stops
		// only when the exiting status is a stun and no stun remains on the actor.
		CallAsync(0.01f, delegate(){
				if(Actor == null)
					return;

				if(!Actor.HasStatus<CStunnedStatus>() && data is CStunnedStatus && GetAnimation("stunIdle").IsPlaying()){
					GetAnimation("stunIdle").Stop();
				}
				});
	}

	private void StartGrab(EEvents id, object data){
		// Raises the flag without refreshing idle. grabIdle appears only on a later PlayIdle, for
		// example from EndGrab.
		m_isGrabing = true;
		GetAnimation("grab").Play();
	}
	
	private void DeployGrab(EEvents p_id, object p_data){
		// Acts only when no grab is flagged. Walk or idle is refreshed only when a CRogueBombActor
		// is deployed.
		if(!m_isGrabing){
			m_isGrabing = true;
			if(p_data is CRogueBombActor){
				if(m_isWalking){
					PlayWalkAnimation();
				}else{
					PlayIdle();
				}
			}
		}
	}
	
	private void EndGrab(EEvents p_id, object p_data){
		// The flag stays raised, so PlayIdle starts grabIdle. When moving, grabWalk is added after
		// the grab clip stops.
		m_isGrabing = true;
		PlayIdle();
		GetAnimation("grab").Stop();
		if(m_isWalking){
			GetAnimation("grabWalk").Play();
		}
	}
	
	private void StartThrow(EEvents id, object data){
		GetAnimation("throw").Play();
	}
	
	private void EndThrow(EEvents p_id, object p_data){
		// This refresh still sees the grab flag, so it starts grabWalk or grabIdle. GrabInterrupt
		// then stops those and falls back to idle, plus walk when moving.
		if(m_isWalking){
			PlayWalkAnimation();
		}else{
			PlayIdle();
		}
		GrabInterrupt(p_id,p_data);
	}
	
	private void GrabInterrupt(EEvents p_id, object p_data){
		// Stops every grab and throw clip. When moving, plain walk starts, regardless of the tired
		// or mud flags.
		m_isGrabing = false;
		GetAnimation("throw").Stop();
		GetAnimation("grabIdle").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("grab").Stop();
		GetAnimation("idle").Play();
		if(m_isWalking){
			GetAnimation("walk").Play();
		}
	}
	
	private void PlayWalkAnimation(){
		// This chain has no mud branch, so a refresh through it while on mud picks walk, not
		// slowWalk.
		if(!m_isWalking){
			return;
		}
		if(m_isGrabing){
			GetAnimation("grabWalk").Play();
		}else if(m_tired){
			GetAnimation("tiredWalk").Play();
		}else{
			GetAnimation("walk").Play();
		}
	}
	
	private void PlayIdle(){
		// Both idle variants are stopped first so they never overlap.
		StopIdle();
		if(m_isGrabing){
			GetAnimation("grabIdle").Play();
		}else{
			GetAnimation("idle").Play();
		}
	}
	
	private void StopIdle(){
		GetAnimation("idle").Stop();
		GetAnimation("grabIdle").Stop();
	}

	private void OnStartWalkingCallback( EEvents id, object data ){
		m_isWalking = true;

		// Picks the variant in the order grab, tired, mud, plain. For example, a hero who is not
		// grabbing and not tired but is on mud gets slowWalk.
		if(m_isGrabing){
			GetAnimation("grabWalk").Play();
		}else if(m_tired){
			GetAnimation("tiredWalk").Play();
		}else if(m_onMud){
			GetAnimation("slowWalk").Play();
		}else{
			GetAnimation("walk").Play();
		}
	}
	
	private void OnStopWalkingCallback(EEvents id, object data){
		m_isWalking = false;
		
		// All four variants are stopped because any one of them may be running.
		GetAnimation("slowWalk").Stop();
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("tiredWalk").Stop();
		
		PlayIdle();
	}
	
	private void OnStartAttack(EEvents id, object data){
		// Idle is left running and no attack flag is kept. The attack clip is stopped by
		// OnStopAttack.
		GetAnimation("attack").Play();
		CallAsync(GetAnimation("attack").GetLastFrame()/24f, delegate () {

		});
	}
	
	private void OnStopAttack(EEvents id, object data){
		GetAnimation("attack").Stop();
	}
	
	private void OnStartMeleeAttack(EEvents id, object data){
		GetAnimation("meleeAttack").Play();
	}
	
	private void OnStopMeleeAttack(EEvents id, object data){
		GetAnimation("meleeAttack").Stop();
		
		// Every clip OnStartBackStab can choose is stopped, because the one that played is not
		// recorded.
		GetAnimation("meleeBackstab").Stop();
		GetAnimation("rangedBackstab").Stop();
		GetAnimation("impBackstab").Stop();
		GetAnimation("skeletonBackstab").Stop();
		GetAnimation("trollBackstab").Stop();
		GetAnimation("orcBackstab").Stop();
		GetAnimation("beeBackstab").Stop();
		GetAnimation("chimpanzeeBackStab").Stop();
		GetAnimation("gorillaBackStab").Stop();
		GetAnimation("direDuckBackStab").Stop();
		GetAnimation("yetiMeleeBackStab").Stop();
	}
	
	private void OnStartBackStab(EEvents id, object data){
		// A null target plays nothing. CValkyrieActor is not among the listed types, so, like any
		// other unlisted non-null target, it gets direDuckBackStab.
		if(data == null){
			return;
		}
		
		if(data is CMeleeEnemyActor){
			GetAnimation("meleeBackstab").Play();
		}else if(data is CRangedEnemyActor){
			GetAnimation("rangedBackstab").Play();
		}else if(data is CTankEnemyActor || data is CThugEnemyActor){
			GetAnimation("impBackstab").Play();
		}else if(data is CTrollHunterActor || data is CTrollStunnerActor){
			GetAnimation("trollBackstab").Play();
		}else if(data is CSkeletonArcherActor){
			GetAnimation("skeletonBackstab").Play();
		}else if(data is CBerserkerActor){
			GetAnimation("orcBackstab").Play();
		}else if(data is CSpectreActor){
			GetAnimation("beeBackstab").Play();
		}else if(data is CGnollEnemyActor){
			GetAnimation("chimpanzeeBackStab").Play();
		}else if(data is CGnollCommanderEnemyActor){
			GetAnimation("gorillaBackStab").Play();
		}else if(data is CYetiActor){
			GetAnimation("yetiMeleeBackStab").Play();
		}
		else{
			GetAnimation("direDuckBackStab").Play();
		}
	}
	
	private void OnStartCooldownSkill(EEvents id, object data){
		GetAnimation("cooldownSkill").Play();
		if(m_miniGun){
			m_miniGun.gameObject.SetActiveRecursively(true);
		}
	}
	
	private void OnEndCooldownSkill(EEvents id, object data){
		// Hides only the minigun; the cooldownSkill clip is not touched here.
		if(m_miniGun){
			m_miniGun.gameObject.SetActiveRecursively(false);
		}
	}
	
	private void OnStartSuperSkill(EEvents id, object data){
		// Bomb super skills play no clip. No end event is raised from this class.
		if(data is CSkillSuperBomb || data is CSkillHolyBomb){
			return;
		}
		GetAnimation("superSkill").Play();
	}
	
	private void OnDead(EEvents id, object data){
		GetAnimation("death").Play();
		// The minigun is hidden on death even if a cooldown skill was running.
		if(m_miniGun){
			m_miniGun.gameObject.SetActiveRecursively(false);
		}
	}
	
	private void OnRevived(EEvents id, object data){
		GetAnimation("death").Stop();
		GetAnimation("getUp").Play();
		PlayIdle();
	}
	
	private void OnRolling(EEvents id, object data){
		GetAnimation("roll").Play();
	}
	
	private void OnInterruptRoll(EEvents id, object data){
		GetAnimation("roll").Stop();
	}
	
	private void OnKnockback(EEvents id, object data){
		GetAnimation("knockback").Play();
	}
	
	private void OnTiredStart(EEvents id, object data){			
		// Stops any roll. While walking, walk and slowWalk are swapped for tiredWalk; grabWalk is
		// left alone.
		GetAnimation("roll").Stop();
		m_tired = true;
		if(m_isWalking){
			GetAnimation("walk").Stop();
			GetAnimation("slowWalk").Stop();
			GetAnimation("tiredWalk").Play();
		}
	}
	
	private void OnTiredEnd(EEvents id, object data){			
		GetAnimation("tiredWalk").Stop();
		m_tired = false;
		// When moving, this resumes plain walk regardless of the grab or mud flags.
		if(m_isWalking){
			GetAnimation("walk").Play();
		}
	}
	
	private void OnChestOpen(EEvents id, object data){
		GetAnimation("openChest").Play();
	}
	
	private void RideIn(EEvents id, object data){		
		// The vehicle type picks the clip, and any other data plays nothing. RideOut mirrors this
		// mapping.
		if(data is CCupVehicle){
			GetAnimation("inCupIdle").Play();
		}else if(data is CSheepTurretVehicle){
			GetAnimation("inCannonIdle").Play();
		}else if (data is CDinoVehicle){
			GetAnimation("dinoRideIdle").Play();
		}
	}
	
	private void RideOut(EEvents id, object data){		
		if(data is CCupVehicle){
			GetAnimation("inCupIdle").Stop();
		}else if(data is CSheepTurretVehicle){
			GetAnimation("inCannonIdle").Stop();
		}else if (data is CDinoVehicle){
			GetAnimation("dinoRideIdle").Stop();
		}
	}

	private void LobbyIdle(EEvents id, object data){
		GetAnimation("lobbyIdle").Play();
	}	

	public void EnterEnvironmentArea(EEvents id, object data)
	{
		// Mud is tracked only on the object this client owns; on other copies the flag stays
		// false.
		if (!CNetwork.IsMine(this.gameObject))
			return;
		
		m_onMud = true;
		// slowWalk starts only if plain walk is running, and walk is not stopped here.
		if(GetAnimation("walk").IsPlaying()){
			GetAnimation("slowWalk").Play();
		}
	}
	
	public void ExitEnvironmentArea(EEvents id, object data)
	{
		if (!CNetwork.IsMine(this.gameObject))
			return;
		
		m_onMud = false;
		// slowWalk is swapped back to walk only if it was running.
		if(GetAnimation("slowWalk").IsPlaying()){
			GetAnimation("slowWalk").Stop();
			GetAnimation("walk").Play();
		}
	}
}
