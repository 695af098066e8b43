/*
 * Plays a tower watcher's clips on two actor events: a tower break starts droppedIdle and drop
 * together, and the start of an attack plays rayCast. It begins in idle.
 */
using UnityEngine;

public class CTowerWatcherAnimationEngine : CBaseAnimationEngine2
{

    public CTowerWatcherAnimationEngine() : base()
    {
    }

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_TOWER_BREAK, new DActorSystemEvent(OnTowerBreak));
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnAttack));

        GetAnimation("idle").Play(); 
    }

    void OnTowerBreak(EEvents id, object data)
    {
        GetAnimation("droppedIdle").Play();
        GetAnimation("drop").Play();

    
    }

    void OnAttack(EEvents id, object data)
    {
        GetAnimation("rayCast").Play();
    }
}
