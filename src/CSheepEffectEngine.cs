/*
 * Plays grab, throw and death cues for a sheep. It picks the black variant when the actor is a
 * CSheepBlackActor and the white variant for any other actor. Callbacks are registered in Start,
 * so events raised before Start play nothing.
 */
using UnityEngine;

public class CSheepEffectEngine : CBaseEffectEngine
{

    public override void Start()
    {
        base.Start();

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(Die));
        Actor.RegisterCallback(EEvents.GET_GRABBED, new DActorSystemEvent(GetGrabbed));
        Actor.RegisterCallback(EEvents.GET_THROWN, new DActorSystemEvent(GetThrown));
    }

    protected void GetGrabbed(EEvents p_id, object data)
    {
        if (Actor is CSheepBlackActor)
        {
            CFxManager.StaticPlay("Others/Sheep/BlackGrabbed", gameObject);
        }
        else
        {
            CFxManager.StaticPlay("Others/Sheep/WhiteGrabbed", gameObject);
        }
    }

    protected void GetThrown(EEvents p_id, object data)
    {
        if (Actor is CSheepBlackActor)
        {
            CFxManager.StaticPlay("Others/Sheep/BlackThrown", gameObject);
        }
        else
        {
            CFxManager.StaticPlay("Others/Sheep/WhiteThrown", gameObject);
        }
    }

    protected void Die(EEvents p_id, object data)
    {
        if (Actor is CSheepBlackActor)
        {
            // Death cues get a world position instead of the object, placed where the sheep is at
            // this moment.
            CFxManager.StaticPlay("Others/Sheep/BlackDeath", gameObject.transform.position);
        }
        else
        {
            CFxManager.StaticPlay("Others/Sheep/WhiteDeath", gameObject.transform.position);
        }
    }
}
