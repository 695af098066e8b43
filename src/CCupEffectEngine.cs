using UnityEngine;

[CEffectSlot("HitTaken")]
public class CCupEffectEngine : CBaseEffectEngine
{
	// actor sound pack
	CFxOffset m_embarkedSpinPack = null;
	CFxOffset m_embarkedIdlePack = null;
	CFMODParmFx[] m_parmFXs = null;
	CCupActor m_cupActor = null;
	bool m_spinning = false;
	bool m_playingSpinSound = false;

	// speed ratio of the cup above which we should start playing parm sound
	public float m_minSpeedForSound = 0.2f;

	// volume for ambient sound when spinning
	public float m_idleLoopSpinningVolume = 0.5f;

	// spin sound fading
	public float m_spinningSoundFadeOut   = 1.0f; // time cup spinning sound is allowed to fade out

	// idle sound fading
	public float m_idleLoopFadeInTime     = 0.5f; // time idle sound is allowed to fade in
	public float m_idleLoopFadeOutTime    = 1.3f; // time idle sound is allowed to fade out

	public override void Awake ()
	{
		base.Awake();
		
		m_cupActor = (CCupActor)Actor;
	}

	public override void Start()
	{
		base.Start();

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

		Actor.RegisterCallback(EEvents.ON_PASSENGER_IN, SpinUp);
		Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT, SpinDown);
	}

	protected void HitTaken(EEvents p_id, object data)
	{
		PlayLink("HitTaken", EFxControl.Networked);
	}
	
	protected void OnDeath(EEvents p_id, object data)
	{
		CFxManager.StaticPlay(@"Others/Cup/Break", collider.bounds.center);
	}
	
	protected void SpinUp(EEvents p_id, object data)
	{
		// Guards against a second passenger event restarting the idle loop and leaking the
		// previous handle.
		if (m_spinning == true)
			return;

		CFxManager.StaticPlay(@"Others/Cup/Start", gameObject);

		m_embarkedIdlePack = CFxManager.StaticPlay(@"Others/Cup/Idle", gameObject);

		m_spinning = true;
	}

	protected void SpinDown(EEvents p_id, object data)
	{
		if (m_spinning == false)
			return;

		if (m_embarkedIdlePack != null)
		{
			m_embarkedIdlePack.Stop();
			m_embarkedIdlePack = null;
		}

		StopSpinSound();

		m_spinning = false;

		CFxManager.StaticPlay(@"Others/Cup/Start", gameObject);
	}

	void Update()
	{
		if (m_spinning == false)
			return;

		// calc cup speed ratio
		float spinRatio = m_cupActor.GetSpeed().magnitude / m_cupActor.GetMaxSpeed();

		if (spinRatio > m_minSpeedForSound)
		{
			// adjust parm range and remap from 0 to 1
			float parmRatio = (spinRatio - m_minSpeedForSound) / (1.0f - m_minSpeedForSound);

			if (IsPlayingSpinSound())
			{
				// update sound parm
				SetSpinSoundParameter(parmRatio);
			}
			else
			{
				StartSpinSound(parmRatio);

				// While the spin loop plays, the idle loop is lowered to m_idleLoopSpinningVolume
				// rather than stopped, so both run together.
				if (m_embarkedIdlePack)
					m_embarkedIdlePack.Fade(m_idleLoopFadeOutTime, m_idleLoopSpinningVolume);
			}
		}
		else
		{
			if (IsPlayingSpinSound() == false)
				return;

			// Once below the threshold the idle loop is brought back to full volume before the
			// spin loop fades out.
			if (m_embarkedIdlePack)
				m_embarkedIdlePack.Fade (m_idleLoopFadeInTime, 1.0f);

			StopSpinSound();
		}
	}
	
	void SetSpinSoundParameter(float p_parm)
	{
		if (IsPlayingSpinSound() == false)
			return;

		// set parameter for continuous spin sound
		CFMODParmFx.SetParameterValue(m_parmFXs, p_parm);
	}

	void StartSpinSound(float p_parm)
	{
		if (IsPlayingSpinSound() == true)
			StopSpinSound();

		// The parameter is set before playing so the new spin sound starts at the current speed
		// instead of jumping on the next frame.
		CFMODManager.SetNextParmValue(p_parm);

		// play cup spin
		m_embarkedSpinPack = CFxManager.StaticPlay(@"Others/Cup/Spin", gameObject);

		// Parameter handles are only fetched when the pack exists; otherwise m_parmFXs stays null
		// while m_playingSpinSound is still set.
		if (m_embarkedSpinPack)
			m_parmFXs = m_embarkedSpinPack.GetComponentsInChildren<CFMODParmFx>();

		m_playingSpinSound = true;
	}
	
	void StopSpinSound()
	{
		if (m_embarkedSpinPack != null)
		{
			m_embarkedSpinPack.FadeOut(m_spinningSoundFadeOut);
			m_embarkedSpinPack = null;
		}

		// Clearing the handles here keeps SetSpinSoundParameter from touching a pack that is
		// fading out.
		m_parmFXs = null;
		m_playingSpinSound = false;
	}

	bool IsPlayingSpinSound()
	{
		return m_playingSpinSound;
	}
}
