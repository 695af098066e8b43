/*
 * Animates a breeder's summoned minion: "summon" and "walk" start together at setup, the first
 * attack stops both before playing "attack", and only ice stuns toggle the "frozen" clip.
 */
using UnityEngine;

public class CBreederMiniMeAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, StartAttack);
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);

        GetAnimation("summon").Play();
        GetAnimation("walk").Play();
    }

    private void StartAttack(EEvents id, object data)
    {
        GetAnimation("summon").Stop();
        GetAnimation("walk").Stop();
        GetAnimation("attack").Play();
    }

    private void StatusEnter(EEvents id, object data)
    {
        var stun = data as CStunnedStatus;
        if(stun != null && stun.m_stunType == EDamageType.ICE)
        {
             GetAnimation("frozen").Play();
        }
    }

    private void StatusExit(EEvents id, object data)
    {
        var stun = data as CStunnedStatus;
        if(stun != null && stun.m_stunType == EDamageType.ICE)
        {
             GetAnimation("frozen").Stop();
        }
    }
}
