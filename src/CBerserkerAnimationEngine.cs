/*
 * Drives a berserker's animations from actor events, each mapped to named clips. A rage flag
 * chosen on status entry switches walking and attacking to rage variants. Entering rage also stops
 * movement and locks a set of action rules until the enrage clip's remaining time has passed or
 * rage ends. The walking flag lets a normal walk resume after a non-ice stun wears off.
 */
using UnityEngine;

public class CBerserkerAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Kept by the move callbacks so StatusExit can restart walking after a stun.
    /// </summary>
    private bool m_isWalking;
    /// <summary>
    /// While true, walking and attacking use the "rageWalk" and "rageAttack" clips.
    /// </summary>
    private bool m_isEnrange = false;
    private IRulesSemaphore m_enrageSem;

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);

        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnEndAttack);

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

        Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnAnyHit);
        Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, StartLightHitAnimation);
        Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, StartHeavyHitAnimation);
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, StartHeavyHitAnimation);

        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);

        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, RogueBacktabHit);

        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, Summon);

        // Both handlers are registered for this event; only BackstabHit plays a clip.
        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, BackstabHit);

        // The semaphore covers attack, cast, walk, roll, ride and move; StatusEnter locks it for
        // the enrage clip.
        m_enrageSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, ERules.WALK, ERules.ROLL, ERules.RIDE, ERules.MOVE });

        Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
        Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);

        GetAnimation("idle").Play();
    }

    private void OnAnyHit(EEvents id, object data)
    {
        GetAnimation("baseHit").Play();
    }

    private void StartLightHitAnimation(EEvents id, object data)
    {
        GetAnimation("lightHit").Play();
    }

    private void StartHeavyHitAnimation(EEvents id, object data)
    {
        GetAnimation("heavyHit").Play();
    }

    private void OnStartWalkingCallback(EEvents id, object data)
    {
        if (m_isEnrange)
            GetAnimation("rageWalk").Play();
        else
            GetAnimation("walk").Play();

        m_isWalking = true;
    }

    private void OnStopWalkingCallback(EEvents id, object data)
    {
        if (m_isEnrange)
        {
            var anim = GetAnimation("rageWalk");
            // Stops the rage walk only if it is playing, so a stop event while it is not running
            // has no effect.
            if(anim != null && anim.IsPlaying())
                anim.Stop();
        }
        else
            GetAnimation("walk").Stop();

        m_isWalking = false;
    }

    private void OnStartAttack(EEvents id, object data)
    {
        if (m_isEnrange)
            GetAnimation("rageAttack").Play();
        else
            GetAnimation("attack").Play();
    }

    private void OnDeath(EEvents id, object data)
    {
        GetAnimation("death").Play();
        GetAnimation("idle").Stop();
    }

    private void RogueBacktabHit(EEvents id, object data)
    {
    }

    private void RideIn(EEvents id, object data)
    {
        if (data is CCupActor)
        {
            GetAnimation("inCupIdle").Play();
        }
        else if (data is CDinoVehicle)
        {
            GetAnimation("dinoRideIdle").Play();
        }
    }

    private void RideOut(EEvents id, object data)
    {
        if (data is CCupActor)
        {
            GetAnimation("inCupIdle").Stop();
        }
        else if (data is CDinoVehicle)
        {
            GetAnimation("dinoRideIdle").Stop();
        }
    }

    private void StatusEnter(EEvents id, object data)
    {
        if (data is CStatusRage)
        {
            m_isEnrange = true;
            var anim = GetAnimation("enrage");
            if(anim != null)
            {
                // An enrage clip that is already running is left alone instead of being restarted.
                if (!anim.IsPlaying())
                    anim.Play();

                Actor.StopMoving();
                m_enrageSem.Lock();

                // The unlock waits for what is left of the enrage clip.
                float time = anim.GetTimeLeft();


                // The delay is the clip's remaining time read just after playing, so actions stay
                // locked until the enrage clip is nearly done.
                CallAsync(time, ()=>
                {
                    m_enrageSem.Unlock();
                });
            }
        }
        
        var stun = data as CStunnedStatus;
        if(stun != null)
        {
            if(stun.m_stunType == EDamageType.ICE)
            {
                 GetAnimation("frozen").Play();
            }
            else
            {
                GetAnimation("stunIdle").Play();
            }
        }
    }

    private void StatusExit(EEvents id, object data)
    {
        if (data is CStatusRage)
        {
            m_isEnrange = false;
            // Rage ending unlocks at once as well, without waiting for the scheduled unlock.
            m_enrageSem.Unlock();

            var anim = GetAnimation("enrage");
            if (anim != null && anim.IsPlaying())
            {
                anim.Stop();
            }
        }

        var stun = data as CStunnedStatus;
        if(stun != null)
        {
            if(stun.m_stunType == EDamageType.ICE)
            {
                 GetAnimation("frozen").Stop();
            }
            else
            {
                GetAnimation("stunIdle").Stop();
                // Resumes the normal walk, not the rage walk, if the actor was still moving when
                // the stun ended.
                if (m_isWalking)
                    GetAnimation("walk").Play();
            }
        }
    }

    /// <summary>
    /// Both attack variants are checked because rage may have begun or ended since the attack
    /// started.
    /// </summary>
    private void OnEndAttack(EEvents id, object data)
    {
        if (GetAnimation("attack").IsPlaying())
            GetAnimation("attack").Stop();
        if (GetAnimation("rageAttack").IsPlaying())
            GetAnimation("rageAttack").Stop();
    }

    private void Summon(EEvents id, object data)
    {
        GetAnimation("summon").Play();
    }

    private void BackstabHit(EEvents id, object data)
    {
        GetAnimation("backstabHit").Play();
    }

}
