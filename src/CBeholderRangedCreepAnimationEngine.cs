/*
 * Animation driver for the ranged beholder creep. OnStart subscribes to movement, attack, death,
 * light-hit, status and summon events and plays idle, and each handler plays or stops a named
 * clip. Non-ice stuns play stunIdle while they last, and a walking flag lets the walk clip resume
 * after any stun ends.
 */
using UnityEngine;

public class CBeholderRangedCreepAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Tracks the movement events so that StatusExit can restart the walk clip.
    /// </summary>
    private bool m_walking;

    public CBeholderRangedCreepAnimationEngine() { }

    protected override void OnStart()
    {
        // Unlike the boss engine, this one runs the base OnStart first.
        base.OnStart();

        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));

        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));

        Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(OnLightHit));

        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));

        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));

        this.GetAnimation("idle").Play();
    }

    private void OnStartWalkingCallback(EEvents id, object data)
    {
        m_walking = true;
        this.GetAnimation("walk").Play();
    }

    private void OnStopWalkingCallback(EEvents id, object data)
    {
        m_walking = false;
        this.GetAnimation("walk").Stop();
    }

    private void OnStartAttack(EEvents id, object data)
    {
        this.GetAnimation("attack").Play();
    }

    private void OnStopAttack(EEvents id, object data)
    {
        this.GetAnimation("attack").Stop();
    }

    /// <summary>
    /// Death plays without stopping any other clip.
    /// </summary>
    private void OnDeath(EEvents id, object data)
    {
        this.GetAnimation("death").Play();
    }

    private void OnLightHit(EEvents id, object data)
    {
        this.GetAnimation("lightHit").Play();
    }

    private void StatusEnter(EEvents id, object data)
    {
        CStunnedStatus stun = data as CStunnedStatus;
        // Ice stuns are skipped both here and on exit, so stunIdle starts and stops in pairs.
        if (stun != null && stun.m_stunType != EDamageType.ICE)
        {
            this.GetAnimation("stunIdle").Play();
        }
    }

    private void StatusExit(EEvents id, object data)
    {
        CStunnedStatus stun = data as CStunnedStatus;
        if (stun != null)
        {
            if (stun.m_stunType != EDamageType.ICE)
            {
                this.GetAnimation("stunIdle").Stop();
            }
            // Walk resumes after any stun, ice or not, if the creep was moving.
            if (m_walking)
            {
                this.GetAnimation("walk").Play();
            }
        }
    }

    private void Summon(EEvents id, object data)
    {
    }

}
