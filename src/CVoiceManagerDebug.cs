/*
 * Inspector test hook for voice clips: setting m_play plays one clip chosen by
 * CVoiceManager.GetClip for the chosen owner, speech and subject on a child AudioSource. It logs
 * the clip's name, or an error when no clip is found, and then clears the flag.
 */
using UnityEngine;

public class CVoiceManagerDebug : MonoBehaviour
{
	public CVoiceManagerDebug()
	{
	}

	private void Start()
	{
		AudioSource source = base.GetComponentInChildren<AudioSource>();
		if (source)
		{
			this.m_source = source;
		}
	}

	private void Update()
	{
		if (this.m_play)
		{
			// A subject is always passed with specific set to false, so the draw mixes that
			// subject's clips with the generic ones.
			AudioClip clip = CVoiceManager.GetClip(this.m_owner, this.m_speech, new EVoiceEmitter?(this.m_about), false);
			if (clip)
			{
				this.m_source.clip = clip;
				Debug.Log(this.m_source.clip.name);
				this.m_source.Play();
			}
			else
			{
				Debug.LogError("Clip found is null");
			}
			// Cleared after each attempt, so each time the flag is set, one attempt is made.
			this.m_play = false;
		}
	}

	public bool m_play;

	public EVoiceEmitter m_owner;

	public EVoice m_speech;

	public EVoiceEmitter m_about;

	private AudioSource m_source;
}
