/*
 * Drives the beholder boss's animations from actor events. OnStart subscribes handlers for
 * movement, attacks, skill cooldowns, death and status changes, and each handler plays or stops a
 * named clip. Skill clips are chosen by the runtime type of the skill passed as the event data. A
 * walking flag remembers movement so that the end of a stun can resume the walk clip.
 */
using UnityEngine;

public class CBeholderAnimationEngine : CNetworkedAnimationEngine
{

    /// <summary>
    /// Set and cleared by the movement callbacks, and read when a stun ends to decide whether
    /// walking resumes.
    /// </summary>
    private bool m_isWalking = false;

	public CBeholderAnimationEngine()
	{
	}

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));

        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnEndAttack));

        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(OnStartCooldown));
        Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, new DActorSystemEvent(OnEndCooldown));

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));

        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));

        // Idle starts as soon as the callbacks are registered, before any event arrives.
        this.GetAnimation("idle").Play();
    }

    private void StartLightHitAnimation(EEvents id, object data)
    {
    }

    private void StartHeavyHitAnimation(EEvents id, object data)
    {
    }

    private void OnStartWalkingCallback(EEvents id, object data)
    {
        this.GetAnimation("walk").Play();
        m_isWalking = true;
    }

    private void OnStopWalkingCallback(EEvents id, object data)
    {
        this.GetAnimation("walk").Stop();
        m_isWalking = false;
    }

    private void OnStartAttack(EEvents id, object data)
    {
        this.GetAnimation("mortarAttack").Play();
    }

    private void OnEndAttack(EEvents id, object data)
    {
        // The IsPlaying guard means an end event with no running mortar clip makes no Stop call.
        if (GetAnimation("mortarAttack").IsPlaying())
        {
            GetAnimation("mortarAttack").Stop();
        }
    }

    /// <summary>
    /// The event data is the skill itself: a CShotgunRangedAttack plays the shotgun clip, a
    /// CBeholderSpawn the summon clip and a CBeholderEnergyExplosion the area clip, while any other
    /// type plays nothing.
    /// </summary>
    private void OnStartCooldown(EEvents id, object data)
    {
        if (data is CShotgunRangedAttack)
        {
            this.GetAnimation("shotgunAttack").Play();
        }
        else if (data is CBeholderSpawn)
        {
            this.GetAnimation("beholderSummon").Play();
        }
        else if (data is CBeholderEnergyExplosion)
        {
            this.GetAnimation("areaAttack").Play();
        }
    }

    /// <summary>
    /// Mirrors OnStartCooldown, so each skill type stops the same clip it started.
    /// </summary>
    private void OnEndCooldown(EEvents id, object data)
    {
        if (data is CShotgunRangedAttack)
        {
            this.GetAnimation("shotgunAttack").Stop();
        }
        else if (data is CBeholderSpawn)
        {
            this.GetAnimation("beholderSummon").Stop();
        }
        else if (data is CBeholderEnergyExplosion)
        {
            this.GetAnimation("areaAttack").Stop();
        }
    }

    private void OnDeath(EEvents id, object data)
    {
        this.GetAnimation("death").Play();
        // Idle is stopped once death starts, so it does not keep running under the death clip.
        this.GetAnimation("idle").Stop();
    }

    private void RogueBacktabHit(EEvents id, object data)
    {
    }

    private void StatusEnter(EEvents id, object data)
    {
    }

    private void StatusExit(EEvents id, object data)
    {
        // Only stun exits matter here. An ice stun returns early and leaves the animation
        // untouched, and any other stun restarts walk if the boss was moving when it ended.
        CStunnedStatus stun = data as CStunnedStatus;
        if (stun != null)
        {
            if (stun.m_stunType == EDamageType.ICE)
            {
                return;
            }

            if (m_isWalking)
            {
                this.GetAnimation("walk").Play();
            }
        }
    }

    private void OnStartCommand(EEvents id, object data)
    {
        if (data is CGnollCommandJump)
        {
            this.GetAnimation("jumpCommand").Play();
        }
        else
        {
            this.GetAnimation("attackCommand").Play();
        }
    }

    private void OnEndCommand(EEvents id, object data)
    {
        this.GetAnimation("attackCommand").Stop();
        this.GetAnimation("jumpCommand").Stop();
    }

    private void Summon(EEvents id, object data)
    {
    }
}
