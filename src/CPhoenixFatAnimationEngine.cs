/*
 * Drives the fat Phoenix form's animations. It plays turnInto and idle at start, and the morph
 * event replays turnInto. Cooldown skills play eggSpawn and heavy hits play heavyHit. Jump clips
 * come from public methods rather than events: StartJump plays jumpStart, StartFlight replaces it
 * with jumpFlight, and InterruptJump stops it.
 */
using UnityEngine;

public class CPhoenixFatAnimationEngine : CNetworkedAnimationEngine
{
	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, OnStartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, OnHeavyHit);
		Actor.RegisterCallback(EEvents.PHOENIX_START_MORPH, OnMorph);
		
		GetAnimation("turnInto").Play();
		GetAnimation("idle").Play();
	}
	
	public void StartJump()
	{
		GetAnimation("jumpStart").Play();
	}
	
	public void StartFlight()
	{
		GetAnimation("jumpStart").Stop();
		GetAnimation("jumpFlight").Play();
	}
	
	public void InterruptJump()
	{
		GetAnimation("jumpStart").Stop();
	}
	
	public void OnMorph(EEvents id, object data)
	{
		GetAnimation("turnInto").Play();
	}
	
	void OnStartCooldownSkill(EEvents id, object data)
	{
		GetAnimation("eggSpawn").Play();
	}
	
	void OnHeavyHit(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}
}
