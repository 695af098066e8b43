/*
 * Plays the ice frog's animations in response to actor events for walking, jumping, heavy hits,
 * ranged attacks and death, starting with idle. Ranged attacks pick their clip by checking whether
 * the attacking tool is the configured special attack.
 */
using UnityEngine;

public class CIceFrogAnimationEngine : CNetworkedAnimationEngine
{
	/// <summary>
	/// Tool whose attack start plays specialAttack instead of attack.
	/// </summary>
	public CRangedAttack2 m_specialAttack;
    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, OnHeavyHit);
		// Registered for every attack start, but only acts on a CRangedAttack2.
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnRangedAttack);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        Actor.RegisterCallback(EEvents.START_JUMP, StartJump);
        Actor.RegisterCallback(EEvents.END_JUMP, EndJump);

        GetAnimation("idle").Play();
    }
    private void StartJump(EEvents id, object data)
    {
        GetAnimation("jump").Play();
    }
    private void EndJump(EEvents id, object data)
    {
        GetAnimation("jump").Stop();
    }
    private void OnStartWalkingCallback(EEvents id, object data)
    {
        GetAnimation("walk").Play();
    }
    private void OnStopWalkingCallback(EEvents id, object data)
    {
        GetAnimation("walk").Stop();
    }
    private void OnRangedAttack(EEvents id, object data)
    {
        if (data is CRangedAttack2)
        {
			// Compares the configured tool with the event's sender. A match plays specialAttack,
			// and any other ranged tool plays attack.
			if (m_specialAttack.Equals(data))
			{
				GetAnimation("specialAttack").Play();
			}
			else
			{
				GetAnimation("attack").Play();
			}
		}
    }
    private void OnHeavyHit(EEvents id, object data)
    {
        GetAnimation("heavyHit").Play();
    }
    private void OnDeath(EEvents id, object data)
    {
        GetAnimation("death").Play();
    }
    private void OnStartCommand(EEvents id, object data)
    {
        if (data is CGnollCommandJump)
        {
            GetAnimation("jumpCommand").Play();
        }
        else
        {
            GetAnimation("attackCommand").Play();
        }
    }
    private void OnEndCommand(EEvents id, object data)
    {
        GetAnimation("attackCommand").Stop();
        GetAnimation("jumpCommand").Stop();
    }
}
