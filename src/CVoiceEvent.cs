/*
 * Holds one voice request: which line, which actor, and when it was made; being a CBaseDTO, it can
 * be sent over RPC. The type constructor builds the effect path from the hero's class. Play starts
 * that effect locally on the hero or on the camera. CanPlay and IsWasted allow one line per actor
 * and drop requests after 8 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class CVoiceEvent : CBaseDTO {
    
    public EVORealType m_type;
    public CActor m_actor;
    public float m_timeAdded;
    public string m_effect;

    public CVoiceEvent(EVORealType type, CActor speaker) {
        m_type = type;
        m_actor = speaker;
        m_timeAdded = Time.time;
        // Actors of any other class leave m_effect null.
        if (m_actor is CRogueActor)
            m_effect = "Players/Rogue/VO/" + m_type;        
        else if (m_actor is CWarriorActor)
            m_effect = "Players/Warrior/VO/" + m_type;
        else if (m_actor is CMageActor)
            m_effect = "Players/Mage/VO/" + m_type;
    }

    public CVoiceEvent(string effect, CActor speaker) {
        m_actor = speaker;
        m_effect = effect;
        m_timeAdded = Time.time;
    }

    public CVoiceInfo Play() {
        CFxOffset fxInst = null;
        if(m_actor is CHeroActor)
            fxInst = CFxManager.StaticPlay(m_effect, m_actor.gameObject, EFxControl.LocalOnly);
        else
            fxInst = CFxManager.StaticPlay(m_effect, Camera.main.gameObject, EFxControl.LocalOnly);
        return new CVoiceInfo(m_type, fxInst, m_actor);
    }

    public bool CanPlay(List<CVoiceInfo> actualSpeakers) {
        for (int i = 0; i < actualSpeakers.Count; ++i) {
            // Refused while any tracked speaker has the same actor.
            if (actualSpeakers[i].m_actor == m_actor) return false;
        }
        return !IsWasted();
    }

    public bool IsWasted() {
        // True for a destroyed or dead actor, or once more than 8 seconds have passed since
        // creation.
        return !m_actor || m_actor.IsDead() || Time.time - m_timeAdded > 8;        
    }
}
