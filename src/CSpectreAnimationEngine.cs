/*
 * Drives the spectre's animation clips from actor events, following the same pattern as the other
 * enemy engines. OnStart subscribes the handlers and starts idle, and each handler plays or stops
 * one named clip. Possession swaps the idle clip for possessingIdle and back.
 * StartLightHitAnimation has an empty body, so light hits start no clip. m_walking is set by the
 * movement handlers and read by StatusExit to resume walking after a non-ice stun.
 */
using UnityEngine;

public class CSpectreAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Holds whether the last movement event was a start, so that StatusExit can restart the walk
    /// clip once a stun ends.
    /// </summary>
    bool m_walking;

    public CSpectreAnimationEngine()
        : base()
    {
    }

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
        Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
        // Medium and heavy hits share one handler, so both play heavyHit.
        Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        Actor.RegisterCallback(EEvents.SPECTRE_POSSESS_IN, new DActorSystemEvent(OnPossessionIn));
        Actor.RegisterCallback(EEvents.SPECTRE_POSSESS_OUT, new DActorSystemEvent(OnPossessionOut));
        Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
        Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));

        GetAnimation("idle").Play();
    }

    private void OnPossessionIn(EEvents id, object data)
    {
        // Possession replaces idle rather than playing over it: idle stops before possessingIdle
        // plays. OnPossessionOut reverses both steps, so the two events are expected to come in
        // pairs.
        GetAnimation("idle").Stop();
        GetAnimation("possessingIdle").Play();
    }

    private void OnPossessionOut(EEvents id, object data)
    {
        GetAnimation("idle").Play();
        GetAnimation("possessingIdle").Stop();
    }

    /// <summary>
    /// Subscribed to ON_LIGHT_HIT but does nothing, so whatever clips are running keep running
    /// through a light hit.
    /// </summary>
    private void StartLightHitAnimation(EEvents id, object data)
    {
    }

    private void OnStartWalkingCallback(EEvents id, object data)
    {
        m_walking = true;
        GetAnimation("walk").Play();
    }

    private void OnStopWalkingCallback(EEvents id, object data)
    {
        m_walking = false;
        GetAnimation("walk").Stop();
    }

    private void OnStartAttack(EEvents id, object data)
    {
        GetAnimation("attack").Play();
    }

    private void OnStopAttack(EEvents id, object data)
    {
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

    private void BackstabHit(EEvents id, object data)
    {
        GetAnimation("backstabHit").Play();
    }

    private void RideIn(EEvents id, object data)
    {
        // A CCupActor selects the cup pose. RideOut makes the same tests, so the clip started here
        // is the one stopped, provided both events carry the same object.
        if (data is CCupActor)
            GetAnimation("inCupIdle").Play();
        else if (data is CDinoVehicle)
            GetAnimation("dinoRideIdle").Play();
    }

    private void RideOut(EEvents id, object data)
    {
        if (data is CCupActor)
            GetAnimation("inCupIdle").Stop();
        else if (data is CDinoVehicle)
            GetAnimation("dinoRideIdle").Stop();
    }

    private void StatusEnter(EEvents id, object data)
    {
        // Any data that is not a CStunnedStatus, including null, becomes null through the as-cast
        // and is ignored.
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            // Ice stuns show frozen, and every other stun type shows stunIdle. StatusExit branches
            // the same way to stop the matching clip.
            if (status.m_stunType == EDamageType.ICE)
                GetAnimation("frozen").Play();
            else
                GetAnimation("stunIdle").Play();
        }
    }

    private void StatusExit(EEvents id, object data)
    {
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            if (status.m_stunType == EDamageType.ICE)
                GetAnimation("frozen").Stop();
            else
            {
                GetAnimation("stunIdle").Stop();
                // Only the non-ice branch restarts walking. When an ice stun ends, the walk clip
                // is not resumed here, even if m_walking is true.
                if (m_walking)
                    GetAnimation("walk").Play();
            }
        }
    }

    private void Summon(EEvents id, object data)
    {
        GetAnimation("summon").Play();
    }
}
