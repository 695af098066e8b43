/*
 * Static voice-line dispatcher for a party of CVoiceEmitter objects. Init parses the clip names
 * under Resources "SFX/VO" into a table of owner, speech and subject, each holding a list of clip
 * names. GetClip picks a random name from that table and loads it. The IWantSpeech family plays a
 * clip on one emitter and returns its length, while MakeSomeoneOfPartySay searches the party for
 * any member that can say a line. The scene component only copies its inspector flags into static
 * state; m_dontLoad takes effect only if it is applied before anything triggers Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CVoiceManager : CCriticalComponent
{
	public CVoiceManager()
	{
	}

	public static bool IsOnRide
	{
		get
		{
			// RegisterRide stores a non-zero ride number, and zero means no ride.
			return CVoiceManager.m_currentRide != 0;
		}
	}

	public static bool SomeoneIsSpeaking
	{
		get
		{
			// True if any party member reports IsSaying. It is false for an empty or unset party.
			if (CVoiceManager.m_party != null)
			{
				int i = 0;
				int count = CVoiceManager.m_party.Count;
				while (i < count)
				{
					if (CVoiceManager.m_party[i].IsSaying)
					{
						return true;
					}
					i++;
				}
			}
			return false;
		}
	}

	public static void RegisterPlayer(CVoiceEmitter emitter)
	{
		// Null entries are purged before each addition. A duplicate emitter is not checked for and
		// is added again.
		CVoiceManager.ClearNullOnParty();
		CVoiceManager.m_party.Add(emitter);
	}

	private static void ClearNullOnParty()
	{
		int i = 0;
		int count = CVoiceManager.m_party.Count;
		while (i < count)
		{
			// Removes every entry that compares equal to null at position i. For Unity objects
			// this includes emitters whose objects have been destroyed.
			while (i < CVoiceManager.m_party.Count && CVoiceManager.m_party[i] == null)
			{
				CVoiceManager.m_party.Remove(CVoiceManager.m_party[i]);
			}
			i++;
		}
	}

	/// <summary>
	/// Calls RegisterCMD on every party member. IWantSpeech does this before each attempt to play.
	/// </summary>
	public static void GotCMD()
	{
		int i = 0;
		int count = CVoiceManager.m_party.Count;
		while (i < count)
		{
			CVoiceManager.m_party[i].RegisterCMD();
			i++;
		}
	}

	public static void RenewRandomDelay(float time)
	{
		int i = 0;
		int count = CVoiceManager.m_party.Count;
		while (i < count)
		{
			CVoiceManager.m_party[i].RenewRandomDelay(time);
			i++;
		}
	}

	public static void RegisterRide(int block)
	{
		CVoiceManager.m_currentBlock = block;
		// The single-argument form stores the same number as both the block and the ride.
		CVoiceManager.m_currentRide = block;
	}

	public static void RegisterRide(int ride, CQueueTimer modifier)
	{
		CVoiceManager.RegisterRide(ride);
		CVoiceManager.m_rideSpeech = modifier;
		int i = 0;
		int count = CVoiceManager.m_party.Count;
		while (i < count)
		{
			// Each member's ride timer takes the new repeat timings and then has its delay renewed
			// with 0.
			CVoiceManager.m_party[i].m_rideSpeech.m_repeatMinTime = modifier.m_repeatMinTime;
			CVoiceManager.m_party[i].m_rideSpeech.m_repeatRangeTime = modifier.m_repeatRangeTime;
			CVoiceManager.m_party[i].m_rideSpeech.RenewDelay(0f);
			i++;
		}
	}

	public static float IWantToTalkAboutRide(CVoiceEmitter speaker)
	{
		float length = 0f;
		int currentRide = CVoiceManager.m_currentRide;
		// Only rides 1 and 3 have lines, and any other ride returns 0. A line plays only while no
		// party member is speaking.
		if (currentRide != 1)
		{
			if (currentRide == 3)
			{
				length = CVoiceManager.IWantSpeechIfNobodyIsSpeaking(speaker, EVoice.ride3, null, false);
			}
		}
		else
		{
			length = CVoiceManager.IWantSpeechIfNobodyIsSpeaking(speaker, EVoice.ride1, null, false);
		}
		if (length != 0f)
		{
			int i = 0;
			int count = CVoiceManager.m_party.Count;
			while (i < count)
			{
				// A non-zero length means a line was started, so every member's ride delay is
				// pushed back by that clip's length.
				CVoiceManager.m_party[i].RenewRideDelay(length);
				i++;
			}
		}
		return length;
	}

	public static bool RegisterDown(CVoiceEmitter emitter)
	{
		// Someone else in the party reacts to the downed emitter. The downed emitter's type is
		// passed as the subject, so clips about it are mixed with generic ones.
		return CVoiceManager.MakeSomeoneOfPartySay(EVoice.teamDown, new EVoiceEmitter?(emitter.EmitterType), false, emitter);
	}

	public static bool RegisterRevived(CActor reviver, CActor revived)
	{
		CVoiceEmitter revivedVoice = revived.GetComponent<CVoiceEmitter>();
		CVoiceEmitter reviverVoice = reviver.GetComponent<CVoiceEmitter>();
		if (revivedVoice)
		{
			// There is a 50% chance the revived actor speaks first. If that doesn't happen or no
			// clip plays, the reviver tries a revive line about the revived actor's type, and then
			// the revived actor tries its own line again as a last resort.
			if (CVoiceManager.rnd.Next(2) == 0 && CVoiceManager.IWantSpeech(revivedVoice, EVoice.revived, null, false) != 0f)
			{
				return true;
			}
			if (reviverVoice && CVoiceManager.IWantSpeech(reviverVoice, EVoice.teamRevive, new EVoiceEmitter?(revivedVoice.EmitterType), false) != 0f)
			{
				return true;
			}
			if (CVoiceManager.IWantSpeech(revivedVoice, EVoice.revived, null, false) != 0f)
			{
				return true;
			}
		}
		return false;
	}

	public static bool RegisterRide2Ammo(CActor actor)
	{
		CVoiceEmitter voice = actor.GetComponent<CVoiceEmitter>();
		// Fails when the actor has no emitter or that emitter cannot speak right now.
		return voice && CVoiceManager.IWantSpeechIfICan(voice, EVoice.ride2Ammo, null, false) != 0f;
	}

	public static bool RegisterDrop(EDropType type)
	{
		// Only SUPER and TICKET drops trigger a line, and any other type returns false at once.
		if (type == EDropType.SUPER || type == EDropType.TICKET)
		{
			return CVoiceManager.MakeSomeoneOfPartySay(EVoice.itemDrop, null, false, null);
		}
		return false;
	}

	public static bool MakeSomeoneOfPartySay(EVoice speech, EVoiceEmitter? about, bool specific, CVoiceEmitter except)
	{
		CVoiceManager.ClearNullOnParty();
		if (CVoiceManager.m_party.Count > 0)
		{
			// The start index is random and the walk begins just after it, wrapping around, so the
			// chosen index is tried last. With 3 members and first = 1, the order is 2, 0, 1.
			int first = CVoiceManager.rnd.Next(CVoiceManager.m_party.Count);
			int current = (first + 1) % CVoiceManager.m_party.Count;
			while (current != first)
			{
				// A member is skipped if it cannot speak or is the excluded emitter, and the
				// search goes on to the next one.
				if (CVoiceManager.m_party[current].CanSpeak && (except == null || except != CVoiceManager.m_party[current]))
				{
					AudioClip clip = CVoiceManager.GetClip(CVoiceManager.m_party[current].EmitterType, speech, about, specific);
					if (clip)
					{
						CVoiceManager.m_party[current].AudioSource.clip = clip;
						CVoiceManager.m_party[current].AudioSource.Play();
						return true;
					}
				}
				current = (current + 1) % CVoiceManager.m_party.Count;
			}
			if (CVoiceManager.m_party[first].CanSpeak && (except == null || except != CVoiceManager.m_party[first]))
			{
				AudioClip clip = CVoiceManager.GetClip(CVoiceManager.m_party[first].EmitterType, speech, about, specific);
				if (clip)
				{
					CVoiceManager.m_party[first].AudioSource.clip = clip;
					CVoiceManager.m_party[first].AudioSource.Play();
					return true;
				}
			}
		}
		return false;
	}

	public static float IWantSpeech(CVoiceEmitter emitter, EVoice speech)
	{
		return CVoiceManager.IWantSpeech(emitter, speech, null, false);
	}

	public static float IWantSpeech(CVoiceEmitter emitter, EVoice speech, EVoiceEmitter? about)
	{
		return CVoiceManager.IWantSpeech(emitter, speech, about, false);
	}

	/// <summary>
	/// Returns the clip length as success and 0 when nothing was chosen. The clip is assigned even
	/// while the AudioSource is disabled, and then its length is still returned though nothing
	/// plays. When CAN_PLAY is false, nothing happens and 0 is returned.
	/// </summary>
	public static float IWantSpeech(CVoiceEmitter emitter, EVoice speech, EVoiceEmitter? about, bool specific)
	{
		if (CVoiceManager.CAN_PLAY)
		{
			CVoiceManager.GotCMD();
			AudioClip clip = CVoiceManager.GetClip(emitter.EmitterType, speech, about, specific);
			if (clip)
			{
				emitter.AudioSource.clip = clip;
				if (emitter.AudioSource.enabled)
				{
					emitter.AudioSource.Play();
				}
				return clip.length;
			}
		}
		return 0f;
	}

	public static float IWantSpeechIfICan(CVoiceEmitter emitter, EVoice speech)
	{
		return CVoiceManager.IWantSpeechIfICan(emitter, speech, null, false);
	}

	public static float IWantSpeechIfICan(CVoiceEmitter emitter, EVoice speech, EVoiceEmitter? about)
	{
		return CVoiceManager.IWantSpeechIfICan(emitter, speech, about, false);
	}

	public static float IWantSpeechIfICan(CVoiceEmitter emitter, EVoice speech, EVoiceEmitter? about, bool specific)
	{
		if (emitter.CanSpeak)
		{
			return CVoiceManager.IWantSpeech(emitter, speech, about, specific);
		}
		return 0f;
	}

	public static float IWantSpeechIfNobodyIsSpeaking(CVoiceEmitter emitter, EVoice speech)
	{
		return CVoiceManager.IWantSpeechIfNobodyIsSpeaking(emitter, speech, null, false);
	}

	public static float IWantSpeechIfNobodyIsSpeaking(CVoiceEmitter emitter, EVoice speech, EVoiceEmitter? about)
	{
		return CVoiceManager.IWantSpeechIfNobodyIsSpeaking(emitter, speech, about, false);
	}

	public static float IWantSpeechIfNobodyIsSpeaking(CVoiceEmitter emitter, EVoice speech, EVoiceEmitter? about, bool specific)
	{
		// Checks the whole party, not just this emitter.
		if (!CVoiceManager.SomeoneIsSpeaking)
		{
			return CVoiceManager.IWantSpeech(emitter, speech, about, specific);
		}
		return 0f;
	}

	public static AudioClip GetClip(EVoiceEmitter owner, EVoice speech, EVoiceEmitter? about, bool specific)
	{
		// Loads the table lazily, so a call made before the scene component's Start sets the load
		// flag reads whatever the static flag holds at that moment.
		if (!CVoiceManager.initiated)
		{
			CVoiceManager.Init();
		}
		// When loading was turned off, the table stays empty, so every lookup returns null.
		if (CVoiceManager.m_clips.ContainsKey(owner) && CVoiceManager.m_clips[owner].ContainsKey(speech))
		{
			string clipName = string.Empty;
			if (about == null)
			{
				// With no subject, only generic clips are eligible.
				List<string> genericClips = CVoiceManager.m_clips[owner][speech][EVoiceEmitter.generic];
				if (genericClips.Count > 0)
				{
					clipName = genericClips[CVoiceManager.rnd.Next(genericClips.Count)];
				}
			}
			else
			{
				List<string> aboutClips = CVoiceManager.m_clips[owner][speech][about.Value];
				// In specific mode the subject's own clips are used. The generic pool is used only
				// through the mixed draw below.
				if (specific && aboutClips.Count > 0)
				{
					clipName = aboutClips[CVoiceManager.rnd.Next(aboutClips.Count)];
				}
				else
				{
					List<string> genericClips = CVoiceManager.m_clips[owner][speech][EVoiceEmitter.generic];
					if (aboutClips.Count + genericClips.Count > 0)
					{
						// Draws uniformly from both pools. With 2 subject clips and 3 generic
						// ones, picks 0 to 1 select a subject clip and picks 2 to 4 select generic
						// clip pick - 2.
						int pick = CVoiceManager.rnd.Next(aboutClips.Count + genericClips.Count);
						if (pick < aboutClips.Count)
						{
							clipName = aboutClips[pick];
						}
						else
						{
							clipName = genericClips[pick - aboutClips.Count];
						}
					}
				}
			}
			if (clipName.Length > 0)
			{
				return (AudioClip)Resources.Load("SFX/VO/" + clipName);
			}
		}
		return null;
	}

	private static EVoiceEmitter? Emitter(string name)
	{
		foreach (EVoiceEmitter emitter in Enum.GetValues(typeof(EVoiceEmitter)))
		{
			// Matching is a case-insensitive substring test, so the first enum value in
			// declaration order that appears anywhere in the token wins. Null means no value
			// matched.
			if (name.ToLower().Contains(emitter.ToString().ToLower()))
			{
				return new EVoiceEmitter?(emitter);
			}
		}
		return null;
	}

	private static EVoice? Voice(string name)
	{
		foreach (EVoice voice in Enum.GetValues(typeof(EVoice)))
		{
			if (name.ToLower().Contains(voice.ToString().ToLower()))
			{
				return new EVoice?(voice);
			}
		}
		return null;
	}

	private static void Init()
	{
		Debug.Log("Init VoiceManager");
		// Set before the early return, so a load skipped by the flag is never retried unless this
		// runs again.
		CVoiceManager.initiated = true;
		CVoiceManager.m_clips.Clear();
		if (CVoiceManager.m_staticDontLoad)
		{
			return;
		}
		// The full owner × speech × subject table is created first, so later indexing never misses
		// a key.
		foreach (EVoiceEmitter owner in Enum.GetValues(typeof(EVoiceEmitter)))
		{
			CVoiceManager.m_clips[owner] = new Dictionary<EVoice, Dictionary<EVoiceEmitter, List<string>>>();
			foreach (EVoice speech in Enum.GetValues(typeof(EVoice)))
			{
				CVoiceManager.m_clips[owner][speech] = new Dictionary<EVoiceEmitter, List<string>>();
				foreach (EVoiceEmitter about in Enum.GetValues(typeof(EVoiceEmitter)))
				{
					CVoiceManager.m_clips[owner][speech][about] = new List<string>();
				}
			}
		}
		UnityEngine.Object[] assets = Resources.LoadAll("SFX/VO");
		for (int i = 0; i < assets.Length; i++)
		{
			AudioClip audioClip = assets[i] as AudioClip;
			if (audioClip)
			{
				// A clip name is split at underscores into an owner token, a speech token and an
				// optional subject token. For example, "owner_speech_subject" is split into those
				// three tokens. Text after a further underscore is ignored.
				string text = audioClip.name;
				EVoiceEmitter? owner = null;
				EVoiceEmitter about = EVoiceEmitter.generic;
				EVoice? speech = null;
				int start = 0;
				int j;
				for (j = 0; j < text.Length; j++)
				{
					if (text[j] == '_')
					{
						owner = CVoiceManager.Emitter(text.Substring(start, j - start));
						start = j + 1;
						break;
					}
				}
				for (j = start; j < text.Length; j++)
				{
					if (text[j] == '_')
					{
						speech = CVoiceManager.Voice(text.Substring(start, j - start));
						start = j + 1;
						break;
					}
				}
				// If no second underscore follows, the rest of the name is the speech token and
				// the subject stays generic.
				if (j >= text.Length)
				{
					speech = CVoiceManager.Voice(text.Substring(start, text.Length - start));
				}
				else
				{
					for (j = start; j < text.Length; j++)
					{
						if (text[j] == '_')
						{
							EVoiceEmitter? subject = CVoiceManager.Emitter(text.Substring(start, j - start));
							// An unrecognised subject token also leaves the subject as generic.
							if (subject != null)
							{
								about = subject.Value;
							}
							start = j + 1;
							break;
						}
					}
					if (j >= text.Length)
					{
						EVoiceEmitter? subject = CVoiceManager.Emitter(text.Substring(start, text.Length - start));
						if (subject != null)
						{
							about = subject.Value;
						}
					}
				}
				// Clips whose owner or speech token matched no enum value are dropped.
				if (owner != null && speech != null)
				{
					CVoiceManager.m_clips[owner.Value][speech.Value][about].Add(audioClip.name);
				}
			}
		}
		// Logs one total per owner as a warning. Owners with no clips show 0.
		foreach (EVoiceEmitter owner in Enum.GetValues(typeof(EVoiceEmitter)))
		{
			int total = 0;
			foreach (EVoice speech in Enum.GetValues(typeof(EVoice)))
			{
				foreach (EVoiceEmitter about in Enum.GetValues(typeof(EVoiceEmitter)))
				{
					total += CVoiceManager.m_clips[owner][speech][about].Count;
				}
			}
			Debug.LogWarning(owner + " has " + total + " voices");
		}
	}

	private void Start()
	{
		// Copies the inspector flags into static state before the first load, so m_dontLoad only
		// matters if Init has not already run.
		CVoiceManager.CAN_PLAY = this.m_canPlay;
		CVoiceManager.m_staticDontLoad = this.m_dontLoad;
		if (!CVoiceManager.initiated)
		{
			CVoiceManager.Init();
		}
	}

	private void Update()
	{
		// Keeps the static play switch in step with the inspector value every frame.
		if (this.m_canPlay != CVoiceManager.CAN_PLAY)
		{
			CVoiceManager.CAN_PLAY = this.m_canPlay;
		}
	}

	private void OnDestroy()
	{
		// Resets playback to allowed so a later scene does not start muted.
		CVoiceManager.CAN_PLAY = true;
	}

	private static int m_currentRide;

	private static int m_currentBlock;

	public bool m_dontLoad;

	public bool m_canPlay;

	/// <summary>
	/// Indexed as owner, then speech, then subject, giving a list of clip names relative to
	/// "SFX/VO".
	/// </summary>
	private static Dictionary<EVoiceEmitter, Dictionary<EVoice, Dictionary<EVoiceEmitter, List<string>>>> m_clips = new Dictionary<EVoiceEmitter, Dictionary<EVoice, Dictionary<EVoiceEmitter, List<string>>>>();

	private static bool initiated = false;

	private static System.Random rnd = new System.Random();

	private static List<CVoiceEmitter> m_party = new List<CVoiceEmitter>();

	public static CQueueTimer m_rideSpeech = new CQueueTimer();

	/// <summary>
	/// While false, IWantSpeech plays nothing and returns 0.
	/// </summary>
	private static bool CAN_PLAY = true;

	private static bool m_staticDontLoad = false;
}
