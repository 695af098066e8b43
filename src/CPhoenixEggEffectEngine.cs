/*
 * Plays one-off effects for the egg's life events: death at zero life, breed when its timed
 * destroy fires, and a hit effect on any hit. Death and breed play at the egg's position, while
 * the hit effect is given the game object itself.
 */
using UnityEngine;

public class CPhoenixEggEffectEngine : CBaseEffectEngine
{
    public override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDie);
        Actor.RegisterCallback(EEvents.ON_TIMED_DESTROY, OnBreed);
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);
    }

    private void OnDie(EEvents id, object data)
    {
        CFxManager.StaticPlay("Enemies/Phoenix/Egg/Death", transform.position);
    }
    private void OnBreed(EEvents id, object data)
    {
        CFxManager.StaticPlay("Enemies/Phoenix/Egg/Breed", transform.position);
    }
    private void HitTaken(EEvents id, object data)
    {
        CFxManager.StaticPlay("Enemies/Phoenix/Egg/HitTaken", gameObject );
    }
}
