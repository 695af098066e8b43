/*
 * Hooks the base class's melee start and stop handlers to the actor's attack start and attack end
 * events.
 */
using UnityEngine;


public class CRogueClawsEffectEngine : CRogueEffectEngine
{
    public override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, MeleeStart);
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, MeleeStop);
    }
}
