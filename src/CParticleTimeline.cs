/*
 * Emits groups of legacy particle emitters on a timed schedule. Activate resets the timer and
 * queues every entry of m_emmiters. Update fires each queued group once its time passes, removes
 * it from the queue, and goes idle when the queue is empty. While idle, the L key activates it
 * again. Start creates the list, so Activate can't run before Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class CParticleTimeline : CCriticalComponent
{
    [System.Serializable]
    public class CParticleEmmiterInfo {
        public GameObject m_emitterGroup;
        /// <summary>
        /// Seconds after Activate at which this group emits.
        /// </summary>
        public float m_time;
    }

    public CParticleEmmiterInfo[] m_emmiters;
    List<CParticleEmmiterInfo> m_activeEmmiter;

    bool m_active;
    float m_timer;

    private void Start() {
        m_activeEmmiter = new List<CParticleEmmiterInfo>();
        Activate();
    }

    private void Update() {
        if( m_active ) {
            m_timer += Time.deltaTime;

            // Walking backwards lets RemoveAt drop an entry without skipping the one after it.
            for( int i=m_activeEmmiter.Count-1; i>=0; --i ) {
                if( m_timer >= m_activeEmmiter[i].m_time ) {
                    ParticleEmitter[] emitters = m_activeEmmiter[i].m_emitterGroup.GetComponentsInChildren<ParticleEmitter>();
                    foreach( ParticleEmitter emitter in emitters ) {
                        emitter.Emit();
                    }
                    m_activeEmmiter.RemoveAt( i );
                }
            }


            if( m_activeEmmiter.Count == 0 ) {
                m_active = false;
            }
        }
        else
        {
            if( Input.GetKeyDown( KeyCode.L ) ) {
                Activate();
            }
        }
    }

    public void Activate() {
        m_active = true;
        m_timer = 0;
        // Calling this while still active appends the entries again, so those groups emit twice.
        m_activeEmmiter.AddRange( m_emmiters );
    }
}
