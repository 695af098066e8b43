/*
 * Plays "summon" at setup for boss chests only, and plays "Open" when the chest opens, found
 * case-insensitively.
 */
using UnityEngine;

public class CChestAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        base.OnStart();

        if(Actor is CBossChestActor)
        {
            GetAnimation("summon").Play();
        }

        Actor.RegisterCallback(EEvents.OPEN_CHEST, Open);
    }

    private void Open(EEvents id, object data)
    {
        GetAnimation("Open").Play();
    }
}
