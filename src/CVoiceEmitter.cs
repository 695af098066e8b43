/*
 * Decides when a character asks the voice manager to speak. It registers with CVoiceManager at
 * start, runs the ride, random and combat timers each frame, reports going down, requests
 * low-health speech, and shows m_speechRepresentation while its audio source plays. Combat speech
 * needs more than m_combatRate attacks within the last m_attackRateSampleTime seconds, and random
 * speech needs m_noCMDTim seconds without a command.
 */
using UnityEngine;
using System.Collections.Generic;

public class CVoiceEmitter: CCriticalComponent
{
	private AudioSource m_audioSource;
	private EVoiceEmitter m_emitterType;

    public GameObject m_speechRepresentation;

    public bool m_spokeLowHP = false;
	bool m_lastLiveState;
	public bool m_kill = false;

	float m_lastAttackTime;
	/// <summary>
	/// Timestamps of recent attacks, oldest first; UpdateAttackQueue trims the ones older than the
	/// sample window.
	/// </summary>
	LinkedList<float> m_attacksQueue = new LinkedList<float>();
	public float m_attackRateSampleTime = 5;
	public float m_combatRate = 3;
	public CQueueTimer m_attackSpeech;

	float m_lastCMDTime;
	public float m_noCMDTim = 5;
	public CQueueTimer m_randomSpeech;

	public CQueueTimer m_rideSpeech;

	public int m_lowHealthThreshold = 50;

	private CGPLife m_life;

	public bool IsSaying {
		get {
			return m_audioSource.isPlaying;
		}
	}

	public bool CanSpeak {
		get {
			return !IsSaying && !m_life.IsDead();
		}
	}

	public AudioSource AudioSource
	{
		get { return m_audioSource; }
	}

	public EVoiceEmitter EmitterType
	{
		get { return m_emitterType; }
	}

	// Use this for initialization
	void Start () {
        m_audioSource = GetComponent<AudioSource>();
		m_life = GetComponent<CGPLife> ();

		var ca = GetComponent<CActor> ();
		m_emitterType = GetVoiceEmitterType (ca);
		CVoiceManager.RegisterPlayer (this);

		// The ride timer settings are copied from the manager's shared ride timer and override the
		// inspector values.
		m_rideSpeech.m_repeatMinTime = CVoiceManager.m_rideSpeech.m_repeatMinTime;
		m_rideSpeech.m_repeatRangeTime = CVoiceManager.m_rideSpeech.m_repeatRangeTime;
	}

	public static EVoiceEmitter GetVoiceEmitterType (CActor a)
	{
		if (a is CMageActor) {
			return EVoiceEmitter.mage;
		}
		if (a is CRogueActor) {
			return EVoiceEmitter.rogue;
		}
		if (a is CWarriorActor) {
			return EVoiceEmitter.warrior;
		}
		return EVoiceEmitter.generic;
	}

	public void RegisterDamage () {
	}

	public void RegisterAttack () {
		m_lastAttackTime = Time.time;
		m_attacksQueue.AddLast (new LinkedListNode<float> (m_lastAttackTime));
		UpdateAttackQueue ();
		// E.g. with m_combatRate 3, the fourth attack within the window makes the request if the
		// attack timer is ready, and the manager's return value becomes the extra delay before the
		// next one.
		if (m_attacksQueue.Count > m_combatRate && m_attackSpeech.Can) {
			m_attackSpeech.RenewDelay (CVoiceManager.IWantSpeechIfICan (this, EVoice.combat));
		}
	}

	public void RegisterCMD () {
		m_lastCMDTime = Time.time;
	}

	public void RenewRandomDelay(float time) {
		m_randomSpeech.RenewDelay (time);
	}

	public void RenewRideDelay(float time) {
		m_rideSpeech.RenewDelay (time);
	}

	void UpdateAttackQueue() {
		while (m_attacksQueue.Count > 0 && m_attacksQueue.First.Value < Time.time - m_attackRateSampleTime) {
			m_attacksQueue.RemoveFirst ();
		}
	}

	// Update is called once per frame
	void Update () {
		if (CVoiceManager.IsOnRide && !m_life.IsDead()) {
			m_rideSpeech.Update (CCriticalTime.RealDeltaTime);
			if (m_rideSpeech.Can) {
				m_rideSpeech.RenewDelay(CVoiceManager.IWantToTalkAboutRide(this));
			}
		}
		// Any command within the last m_noCMDTim seconds keeps resetting the random timer, so
		// random speech can only follow a quiet stretch.
		if (Time.time - m_lastCMDTime > m_noCMDTim) {
			m_randomSpeech.Update(CCriticalTime.RealDeltaTime);
			if (m_randomSpeech.Can) {
				CVoiceManager.IWantSpeechIfICan (this, EVoice.random);
			}
		} else {
			m_randomSpeech.RenewDelay(0);
		}

		UpdateAttackQueue ();
		// The combat timer advances only while the attack rate is above the threshold; Update(0)
		// holds it in place.
		if (m_attacksQueue.Count > m_combatRate) {
			m_attackSpeech.Update(CCriticalTime.RealDeltaTime);
		} else {
			m_attackSpeech.Update(0);
		}

		if (m_kill) {
			m_life.SetLife(0);
			m_kill = false;
		}

		if (m_life) {
			// XOR detects a change in dead state, and only the transition into death reports the
			// character as down.
			if (m_lastLiveState ^ m_life.IsDead ()) {
				m_lastLiveState = m_life.IsDead ();
				if (m_lastLiveState) {
					CVoiceManager.RegisterDown (this);
				}
			}
			// Low-health speech fires once per dip under the threshold and rearms when life rises
			// above it or the character dies.
			if (m_life.GetLife () <= m_lowHealthThreshold && !m_life.IsDead()) {
				if (CanSpeak && !m_spokeLowHP) {
					CVoiceManager.IWantSpeech (this, EVoice.lowHP);
					m_spokeLowHP = true;
				}
			} else {
				m_spokeLowHP = false;
			}
		}

        if (m_audioSource.isPlaying)
        {
            if(!m_speechRepresentation.active)
                m_speechRepresentation.SetActiveRecursively(true);
        }
        else {
            if (m_speechRepresentation.active)
                m_speechRepresentation.SetActiveRecursively(false);
        }
	}
}
