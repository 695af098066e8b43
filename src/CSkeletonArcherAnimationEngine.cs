/*
 * Drives the skeleton archer's animation clips from actor events. OnStart subscribes one handler
 * per event and then starts the idle clip, and each handler plays or stops a named clip. The only
 * state kept is m_walking: the movement handlers set it, and StatusExit reads it so that a walk
 * interrupted by a non-ice stun resumes if the actor is still moving. The riding and status
 * handlers pick a clip from the runtime type of the event data, and they ignore data of any other
 * type.
 */
using UnityEngine;

public class CSkeletonArcherAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Holds whether the last movement event was a start or a stop, so that StatusExit can tell
    /// whether to restart the walk clip once a stun ends.
    /// </summary>
    bool m_walking;

    public CSkeletonArcherAnimationEngine()
        : base()
    {
    }

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
        Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation)); 
		// Medium and heavy hits share one handler, so both play the heavyHit clip; only light hits
		// have their own clip.
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
        Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));

        GetAnimation("idle").Play();
    }

    private void StartLightHitAnimation(EEvents id, object data)
    {
        GetAnimation("lightHit").Play();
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
        // The vehicle type picks the riding pose. RideOut makes the same type tests, so the clip
        // started here is the one it stops, as long as both events carry the same vehicle object.
        if (data is CCupVehicle)
            GetAnimation("inCupIdle").Play();
        else if (data is CDinoVehicle)
            GetAnimation("dinoRideIdle").Play();
    }

    private void RideOut(EEvents id, object data)
    {
        if (data is CCupVehicle)
            GetAnimation("inCupIdle").Stop();
        else if (data is CDinoVehicle)
            GetAnimation("dinoRideIdle").Stop();
    }

    private void StatusEnter(EEvents id, object data)
    {
        // Only a CStunnedStatus is handled. Any other status object, or null, makes the as-cast
        // yield null, and the animations are left as they are.
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            // Ice stuns show the frozen clip, and every other stun type shows stunIdle.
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
                // Only the non-ice path resumes walking. When a frozen status ends, the walk clip
                // is not restarted here, even if m_walking is still true.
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
