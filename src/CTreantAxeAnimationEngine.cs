/*
 * Plays a summoned axe's summon and idle clips on start, and its hit clip whenever the axe is hit.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeAnimationEngine")]
public class CTreantAxeAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        base.OnStart();

        Actor.RegisterCallback(EEvents.ON_ANY_HIT, delegate(EEvents id, System.Object data)
        {
            GetAnimation("hit").Play(); 
        });

        GetAnimation("summon").Play();
        GetAnimation("idle").Play();
    }
}
