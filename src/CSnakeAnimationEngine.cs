/*
 * Plays the snake's animations in response to actor events and the global ride end. It plays
 * summon then idle at start, swallow on attack and hit on any hit. It plays explosion on death, on
 * the timed destroy and on the ride end.
 */
using UnityEngine;

public class CSnakeAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart(){
        base.OnStart();
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnAttack);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        Actor.RegisterCallback(EEvents.ON_TIMED_DESTROY, OnTime);
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHit);
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.RIDE_END, RideEnd);
        GetAnimation("summon").Play();
        GetAnimation("idle").Play();
    }

    /// <summary>
    /// The ride-end callback lives on the global event engine, so it is removed here when this
    /// component is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.RIDE_END, RideEnd);
    }

    private void RideEnd(EGameEvent id, object data)
    {
        GetAnimation("explosion").Play();
    }

    private void OnAttack(EEvents id, object data)
    {
        GetAnimation("swallow").Play();
    }

    private void OnDeath(EEvents id, object data)
    {
        GetAnimation("explosion").Play();
    }

    private void OnTime(EEvents id, object data)
    {
        GetAnimation("explosion").Play();
    }

    private void OnHit(EEvents id, object data)
    {
        GetAnimation("hit").Play();
    }
}
