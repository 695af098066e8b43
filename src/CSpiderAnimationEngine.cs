/*
 * Drives the spider's animation clips from actor events. OnStart subscribes the handlers and
 * starts idle. The jump clip runs from PHOENIX_JUMP_START until PHOENIX_JUMP_IMPACT. Attacks
 * choose between webAttack and attack by the type of the attack object carried in the event. No
 * walking state is kept, and ENEMY_SUMMON is subscribed to a handler with an empty body.
 */
using UnityEngine;

public class CSpiderAnimationEngine : CNetworkedAnimationEngine {

    public CSpiderAnimationEngine()
    {

    }

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));

        // There is no light-hit subscription. Medium and heavy hits share one handler and both
        // play heavyHit.
        Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));

        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_START, new DActorSystemEvent(StartJump));
        // The jump clip is stopped by the impact event, so a jump that never reports an impact
        // leaves the clip playing.
        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_IMPACT, new DActorSystemEvent(EndJump));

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

    private void OnStartAttack(EEvents id, object data)
    {
        // A CPreciseRangedAttack selects the web clip. OnStopAttack makes the same test, so
        // stopping the right clip relies on ON_END_ATTACK carrying the same kind of attack object
        // as ON_START_ATTACKING.
        if (data is CPreciseRangedAttack)
            GetAnimation("webAttack").Play();
        else
            GetAnimation("attack").Play();
    }

    private void OnStopAttack(EEvents id, object data)
    {
        if (data is CPreciseRangedAttack)
            GetAnimation("webAttack").Stop();
        else
            GetAnimation("attack").Stop();
    }

    private void OnDeath(EEvents id, object data)
    {
        GetAnimation("death").Play();
    }

    private void StartHeavyHitAnimation(EEvents id, object data)
    {
        GetAnimation("heavyHit").Play();
    }

    private void Summon(EEvents id, object data)
    {
    }
}
