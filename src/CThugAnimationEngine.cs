/*
 * Drives the thug's animation clips from actor events. OnStart subscribes the handlers and starts
 * idle. Each handler plays or stops one named clip, and the riding and status handlers choose a
 * clip from the type of the event data. m_walking is set by the movement handlers and read by
 * StatusExit, which restarts the walk clip after any stun ends if the actor is still moving.
 */
using UnityEngine;

public class CThugAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Holds whether the last movement event was a start, so that StatusExit knows whether the walk
    /// clip should resume once a stun ends.
    /// </summary>
    bool m_walking;

    public CThugAnimationEngine()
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
        // There is no medium-hit subscription here, so only light, heavy and backstab hits play
        // hit clips.
        Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(OnLightHit));
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(OnHeavyHit));
        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
        Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));


        GetAnimation("idle").Play();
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

    private void OnLightHit(EEvents id, object data)
    {
        GetAnimation("lightHit").Play();
    }

    private void OnHeavyHit(EEvents id, object data)
    {
        GetAnimation("heavyHit").Play();
    }

    private void BackstabHit(EEvents id, object data)
    {
        GetAnimation("backstabHit").Play();
    }

    private void StatusEnter(EEvents id, object data)
    {
        // Data that is not a CStunnedStatus, including null, becomes null through the as-cast, and
        // no clip changes.
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            // Ice stuns show frozen, and every other stun type shows stunIdle. StatusExit branches
            // the same way, so the clip started here is the one stopped.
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
                GetAnimation("stunIdle").Stop();
            // Walking resumes after both ice and non-ice stuns end, but only if the last movement
            // event was a start.
            if (m_walking)
                GetAnimation("walk").Play();
        }
    }

    private void RideIn(EEvents id, object data)
    {
        // The type of the ridden object picks the pose. RideOut makes the same tests, so the two
        // events need to carry the same object for the started clip to be stopped.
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

    private void Summon(EEvents id, object data)
    {
        GetAnimation("summon").Play();
    }
}
