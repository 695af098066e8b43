/*
 * Plays an effect at the centre of the struck collider when the actor's event engine raises
 * INTERACTION_HIT, and a second effect for INTERACTION_LAST_HIT. The event data must be a
 * Collider. An empty string skips that effect, and nothing registers if there is no event engine.
 */
using UnityEngine;

public class COnHitEffect : CActorComponent {
    public string m_effectString;
    public string m_effectLastString;

    void Start() {
        if (EventEngine) {
            EventEngine.RegisterCallback(EEvents.INTERACTION_LAST_HIT, PlayLastEffect);
            EventEngine.RegisterCallback(EEvents.INTERACTION_HIT, PlayEffect);
        }
    }

    void PlayEffect(EEvents id, object data) {
        if (m_effectString != string.Empty) {
            CFxManager.StaticPlay(m_effectString, ((Collider)data).bounds.center);
        }
    }
    void PlayLastEffect(EEvents id, object data) {
        if (m_effectLastString != string.Empty) {
            CFxManager.StaticPlay(m_effectLastString, ((Collider)data).bounds.center);
        }
    }
}
