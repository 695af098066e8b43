/*
 * Plays the doll's hit and death effects and hides its mesh on death. If it is destroyed without
 * dying, a vanish effect plays instead.
 */
using UnityEngine;

public class CRogueDecoyEffectEngine : CBaseEffectEngine
{
    bool m_dead = false;

    public override void Awake()
    {
        base.Awake();

        EventEngine.RegisterCallback(EEvents.ON_ANY_HIT, OnHitted);
        EventEngine.RegisterCallback(EEvents.ON_ZERO_LIFE, Death);
    }

    private void OnHitted( EEvents id, object data )
    {
        CFxManager.StaticPlay( "Players/Rogue/DummyDoll/HitTaken", gameObject );
    }

    private void Death( EEvents id, object data )
    {
        // Set so OnDestroy skips the vanish effect once the death effect has played.
        m_dead = true;
        CFxManager.StaticPlay("Players/Rogue/DummyDoll/Death", transform.position );
        VanishMesh();
    }

    private void OnDestroy()
    {
        if( !m_dead )
            CFxManager.StaticPlay( "Players/Rogue/DummyDoll/Vanish", transform.position );
    }
}
