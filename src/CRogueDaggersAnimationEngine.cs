/*
 * Plays and stops named animation clips on a hero in response to actor events. OnStart subscribes
 * a handler to each event and starts idle. Four shared flags (grabbing, walking, tired and on mud)
 * are read by PlayIdle and PlayWalkAnimation to choose which idle or walk variant runs. An attack
 * flag raised by OnStartAttack is checked on each Update against the input brain, so idle resumes
 * once attacking ends. The backstab, riding and status handlers choose a clip from the runtime
 * type of the event data.
 */
using UnityEngine;

public class CRogueDaggersAnimationEngine : CNetworkedAnimationEngine
{
	/// <summary>
	/// Raised by the grab start, deploy and end handlers, and cleared only by GrabInterrupt, which
	/// EndThrow also calls. While it is set, PlayIdle plays grabIdle and PlayWalkAnimation plays
	/// grabWalk.
	/// </summary>
	private bool m_isGrabing = false;
	/// <summary>
	/// Set between ON_START_MOVING and ON_STOP_MOVING. Handlers that finish another action read it
	/// to choose between a walk clip and idle.
	/// </summary>
	private bool m_isWalking = false;
	/// <summary>
	/// In PlayWalkAnimation, tiredWalk takes priority over slowWalk and walk, but not over
	/// grabWalk.
	/// </summary>
	private bool m_tired = false;
	/// <summary>
	/// Raised by OnStartAttack and lowered in Update once the input brain no longer reports an
	/// attack.
	/// </summary>
	private bool m_isAttacking = false;
	/// <summary>
	/// Changed only on the locally owned object by the environment handlers. It selects slowWalk
	/// when no higher-priority walk applies.
	/// </summary>
	private bool m_onMud = false;

	protected override void OnStart() {
		Actor.RegisterCallback(EEvents.ON_START_MOVING, StartWalking);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, StopWalking);
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnStopAttack);
		Actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB, OnStartBackStab);
		Actor.RegisterCallback(EEvents.START_ROGUE_MELEE_ATTACK, OnStartMeleeAttack);
		Actor.RegisterCallback(EEvents.STOP_ROGUE_MELEE_ATTACK, OnStopMeleeAttack);
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, OnStartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, OnEndCooldownSkill);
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

		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);
		
		Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);
		Actor.RegisterCallback(EEvents.LOBBY_IDLE, LobbyIdle);

		Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT, EnterEnvironmentArea);
		Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT, ExitEnvironmentArea);

		// The helping and hit clips keep no state, so they are wired as inline delegates that
		// ignore the event data.
		Actor.RegisterCallback(EEvents.START_RAISING_HERO, delegate(EEvents id, object data){
				GetAnimation("helpingIdle").Play();
				});
		Actor.RegisterCallback(EEvents.STOP_RAISING_HERO, delegate(EEvents id, object data){
				GetAnimation("helpingIdle").Stop();
				});

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, delegate(EEvents id, object data){
				GetAnimation("hitTaken").Play();
				});

		// Every flag is still false at this point, so this starts plain idle rather than grabIdle.
		PlayIdle();
	}

	protected override void Update(){
		base.Update();

		// Idle is restarted once when the flag is up and the brain reports no attack. The flag is
		// then lowered so later updates skip this. Because of short-circuit &&, GetComponent is
		// only called while an attack is flagged.
		if(m_isAttacking && !GetComponent<CHeroInputBrain>().IsAttacking()){
			PlayIdle();
			m_isAttacking = false;
		}
	}

	private void StatusEnter(EEvents id, object data){
		// Only a stun status is handled. The IsPlaying check keeps a second stun from restarting a
		// clip that is already running.
		if(data is CStunnedStatus && !GetAnimation("stunIdle").IsPlaying()){
			GetAnimation("stunIdle").Play();
		}
	}

	private void StatusExit(EEvents id, object data){
		// The check runs 0.01 seconds later. The actor may be gone by then, hence the null check.
		// The clip stops only when the exiting status is a stun and no CStunnedStatus remains, so
		// when two stuns overlap, the first exit leaves the clip running.
		CallAsync(0.01f, delegate(){
				if(Actor == null)
				return;

				if(!Actor.HasStatus<CStunnedStatus>() && data is CStunnedStatus && GetAnimation("stunIdle").IsPlaying()){
				GetAnimation("stunIdle").Stop();
				}
				});
	}

	private void StartGrab(EEvents id, object data){
		// PlayIdle runs before the flag is raised, so it restarts plain idle, not grabIdle.
		PlayIdle();
		m_isGrabing = true;
		GetAnimation("grab").Play();
	}

	private void DeployGrab(EEvents p_id, object p_data){
		// Acts only when no grab is flagged. The walk or idle refresh happens only for a
		// CRogueBombActor; any other deployed object just raises the flag.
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
		// The flag stays raised, so the refresh below picks grabWalk or grabIdle. It is lowered
		// later, through GrabInterrupt.
		m_isGrabing = true;
		if(m_isWalking){
			PlayWalkAnimation();
		}else{
			PlayIdle();
		}
	}
	
	private void StartThrow(EEvents id, object data){
		GetAnimation("throw").Play();
	}
	
	private void EndThrow(EEvents p_id, object p_data){
		// PlayIdle runs while the grab flag is still set, so it starts grabIdle. GrabInterrupt
		// then stops grabIdle and falls back to plain idle.
		PlayIdle();
		GrabInterrupt(p_id,p_data);
	}

	private void GrabInterrupt(EEvents p_id, object p_data){
		// Stops every grab and throw clip and returns to idle. When moving, plain walk is added
		// without checking the tired or mud flags.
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
	
	private void PlayIdle(){
		// Both idle variants are stopped first so they never overlap; the grab flag then picks
		// one.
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
	
	private void PlayWalkAnimation(){
		// Priority is grab, then tired, then mud, then plain walk. For example, a tired hero on
		// mud who is not grabbing gets tiredWalk. Clips that are already running are not stopped
		// here.
		if(!m_isWalking){
			return;
		}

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
	
	private void StartWalking( EEvents id, object data ){
		m_isWalking = true;
		PlayWalkAnimation();
	}
	
	private void StopWalking(EEvents id, object data){
		m_isWalking = false;

		// All four walk variants are stopped because any one of them may be playing.
		GetAnimation("slowWalk").Stop();
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("tiredWalk").Stop();
		
		PlayIdle();
	}
	
	private void OnStartAttack(EEvents id, object data){		
		// Idle is stopped so it does not run under the attack clip. It comes back through Update,
		// not through OnStopAttack.
		StopIdle();
		m_isAttacking = true;
		GetAnimation("attack").Play();
	}
	
	private void OnStopAttack(EEvents id, object data){
		GetAnimation("attack").Stop();
	}
	
	private void OnStartMeleeAttack(EEvents id, object data){
		GetAnimation("meleeAttack").Play();
	}
	
	private void OnStopMeleeAttack(EEvents id, object data){
		GetAnimation("meleeAttack").Stop();
		
		// Every clip that OnStartBackStab can choose is stopped, because which one played is not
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
		// A null target plays nothing. Otherwise the first matching type wins, and any target of
		// an unlisted type falls through to direDuckBackStab.
		if(data == null){
			return;
		}
		
		if(data is CMeleeEnemyActor){
			GetAnimation("meleeBackstab").Play();
		}else if(data is CRangedEnemyActor){
			GetAnimation("rangedBackstab").Play();
		}else if(data is CTankEnemyActor || data is CThugEnemyActor){
			GetAnimation("impBackstab").Play();
		}else if(data is CTrollHunterActor || data is CTrollStunnerActor || data is CValkyrieActor){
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
	}
	
	private void OnEndCooldownSkill(EEvents id, object data){
		GetAnimation("cooldownSkill").Stop();
		// Resumes the fitting walk variant. When standing still this does nothing, and idle is not
		// refreshed.
		PlayWalkAnimation();
	}
	
	private void OnStartSuperSkill(EEvents id, object data){

		// Bomb super skills play no clip and raise no end event.
		if(data is CSkillSuperBomb || data is CSkillHolyBomb){
			return;
		}else{
			GetAnimation("superSkill").Play();
			// The delay is the clip's last frame divided by 24, that is, its length in seconds at
			// 24 frames per second. A last frame of 48 gives 2 seconds before
			// ON_SUPER_SKILL_ANIMATION_END is raised.
			CallAsync(GetAnimation("superSkill").GetLastFrame()/24f, delegate () {
				Actor.TriggerEvent( EEvents.ON_SUPER_SKILL_ANIMATION_END);
				});
		}
	}
	
	private void OnDead(EEvents id, object data){
		GetAnimation("death").Play();
	}
	
	private void OnRevived(EEvents id, object data){
		GetAnimation("death").Stop();
		// getUp and the flag-matched idle start together once death is stopped.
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
		// Stops any roll. While walking, plain walk is swapped for tiredWalk; slowWalk and
		// grabWalk are left as they are.
		GetAnimation("roll").Stop();
		m_tired = true;
		if(m_isWalking){
			GetAnimation("walk").Stop();
			GetAnimation("tiredWalk").Play();
		}
	}
	
	private void OnTiredEnd(EEvents id, object data){
		// Tired and grab walk clips are stopped before the walk clip that fits resumes.
		GetAnimation("tiredWalk").Stop();
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		// The flag is cleared before the refresh so PlayWalkAnimation skips tiredWalk. When
		// grabbing, the grabWalk clip stopped above starts again.
		m_tired = false;
		if(m_isWalking){
			PlayWalkAnimation();
		}
	}
	
	private void OnChestOpen(EEvents id, object data){
		GetAnimation("openChest").Play();
	}

	private void RideIn(EEvents id, object data){		
		// The vehicle type picks the clip, and any other data plays nothing. RideOut uses the same
		// mapping to stop the same clip.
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
		// Mud is tracked only on the object this client owns, according to CNetwork.IsMine. On
		// other copies the flag stays false.
		if (!CNetwork.IsMine(this.gameObject))
			return;
		
		m_onMud = true;
		// slowWalk starts only when plain walk is running, and walk itself is not stopped here.
		if(GetAnimation("walk").IsPlaying()){
			GetAnimation("slowWalk").Play();
		}
	}

	public void ExitEnvironmentArea(EEvents id, object data)
	{
		if (!CNetwork.IsMine(this.gameObject))
			return;
		
		m_onMud = false;
		// slowWalk is swapped back to walk only if it was running, so leaving mud while tired or
		// grabbing changes no clip.
		if(GetAnimation("slowWalk").IsPlaying()){
			GetAnimation("slowWalk").Stop();
			GetAnimation("walk").Play();
		}
	}
}
