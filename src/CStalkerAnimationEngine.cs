/*
 * Drives the stalker's idle, walk, attack and death clips from actor events, and starts idle in
 * OnStart. The status handlers look for a CStunnedStatus but play no stun clip of their own. When
 * any stun ends, StatusExit restarts the walk clip if m_walking shows the actor is still moving.
 * Summon is subscribed but does nothing.
 */
using UnityEngine;

public class CStalkerAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Holds whether the last movement event was a start. It is set by the movement handlers and
    /// read only by StatusExit.
    /// </summary>
    bool m_walking;

    public CStalkerAnimationEngine()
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
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        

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

    private void StatusEnter(EEvents id, object data)
    {
        CStunnedStatus status = data as CStunnedStatus;
        // Only an ice-type CStunnedStatus reaches the inner block, which starts no clip, so
        // entering any status leaves the current animations unchanged.
        if (status != null && status.m_stunType == EDamageType.ICE)
        {

        }
    }

    private void StatusExit(EEvents id, object data)
    {
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            if (status.m_stunType == EDamageType.ICE)
            {
                
            }
            // This runs for every stun type, ice included, whenever the actor was still walking,
            // and it replays the walk clip after the stun ends.
            if (m_walking)
                GetAnimation("walk").Play();
        }
    }

    private void Summon(EEvents id, object data)
    {

    }
	
}
