/*
 * Drives a summoned arm's animations: summon and idle on start, attack between a cooldown skill's
 * start and end events, and hit on any hit.
 */
using System;
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantArmAnimationEngine")]
public class CTreantArmAnimationEngine : CNetworkedAnimationEngine
{         
    protected override void OnStart()
    {
        base.OnStart();

        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, OnStartCooldown);
        Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, OnEndCooldown);
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnAnyHit);

        GetAnimation("idle").Play();
        GetAnimation("summon").Play();
    }
    
    /// <summary>
    /// Any cooldown skill on the arm triggers the attack clip; the event data is not checked.
    /// </summary>
    private void OnStartCooldown(EEvents id, System.Object data)
    {
        GetAnimation("attack").Play();
    }
    
    private void OnEndCooldown(EEvents id, System.Object data)
    {
        GetAnimation("attack").Stop();
    }
    
    private void OnAnyHit(EEvents id, System.Object data)
    {
        GetAnimation("hit").Play();
    }
}
