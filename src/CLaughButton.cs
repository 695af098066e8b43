/*
 * Plays the press animation on each press unless it is already playing. The laugh effect and event
 * fire only after the cooldown has passed.
 */
using UnityEngine;

public class CLaughButton : CCriticalComponent
{
    public float  m_laughCooldown  = 3.0f;
    private float m_nextLaughTime  = 0.0f;

    public void Laugh()
    {
        if (animation.IsPlaying("push01"))
        {
            return;
        }
        animation.Play("push01");
        // With a 3 s cooldown, a laugh at 10 s blocks a laugh at 12 s, which only animates the
        // button, and the next laugh is possible after 13 s.
        if(m_nextLaughTime < Time.time)
        {
            CFxManager.StaticPlay("DMMode/Laugh", Camera.main.gameObject, EFxControl.Networked);
            m_nextLaughTime = Time.time + m_laughCooldown;
            CGameEventEngine.StaticTriggerEvent(EGameEvent.EVIL_LAUGH, new object[0]);
        }
    }
}
