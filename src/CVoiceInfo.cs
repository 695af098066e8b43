/*
 * Tracks one started voice line. IsSpeaking is false once the instance is missing or has finished,
 * and Stop halts it and drops the instance so it reads as not speaking.
 */
using UnityEngine;


public class CVoiceInfo {
    public CActor m_actor;
    public CFxOffset m_packInstance;
    public EVORealType m_type;
    
    public CVoiceInfo(EVORealType type, CFxOffset pack, CActor actor) {
        m_packInstance = pack;
        m_actor = actor;
        m_type = type;
    }

    public bool IsSpeaking() {
        if (m_packInstance == null) return false;
        return m_packInstance.isPlaying();
    }

    public bool CanSpeak(){
        return !IsSpeaking();
    }

    public void Stop() {
        if (m_packInstance != null) {
            m_packInstance.Stop();
            m_packInstance = null;
        }
    }
}
