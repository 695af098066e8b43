// ==========================================================================================
// HOW TO USE:
// 1. Create folder Resources in your project folder
// 2. Create folder CriticalSounds in your Resources folder
// 3. put your exported sound projects (fev), banks (fsb), and LICENSE inside your CriticalSounds folder
// ==========================================================================================

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using FMOD;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Stopwatch = System.Diagnostics.Stopwatch;

// Namespaces might trick you, but this is all managed code on Unity3D

namespace FMOD
{
	/// <summary>
	/// Holds two constants. The string names the native library.
	/// </summary>
	public class VERSION
	{
		public const int    number   = 0x00044003;
		public const string dll      = "fmodex";
	}

	/// <summary>
	/// Does 64-bit add and subtract on values split into high and low 32-bit halves. The carry or
	/// borrow is taken from whether the low word wrapped.
	/// </summary>
	public class DELAYTYPE_UTILITY
	{
		/// <summary>
		/// Carry test: if lo1 = 0xFFFFFFFF and lo2 = 1, the low sum wraps to 0. That is less than
		/// lo1, so hi1 gains 1 and lo1 becomes 0.
		/// </summary>
		private void FMOD_64BIT_ADD(ref uint hi1, ref uint lo1, uint hi2, uint lo2) { hi1 = hi1 + hi2 + (((lo1 + lo2) < lo1) ? (uint)1 : (uint)0); lo1 = lo1 + lo2; }
		/// <summary>
		/// Borrow test: if lo1 = 0 and lo2 = 1, the low difference wraps to 0xFFFFFFFF. That is
		/// greater than lo1, so hi1 loses an extra 1.
		/// </summary>
		private void FMOD_64BIT_SUB(ref uint hi1, ref uint lo1, uint hi2, uint lo2) { hi1 = hi1 - hi2 - (((lo1 - lo2) > lo1) ? (uint)1 : (uint)0); lo1 = lo1 - lo2; }
	}

	public struct TAG
	{
		public TAGTYPE      type;
		public TAGDATATYPE  datatype;
		public IntPtr       namePtr;
		/// <summary>
		/// Reads the ANSI string at namePtr again on every access. Nothing is cached in the struct.
		/// </summary>
		public string       name   { get { return Marshal.PtrToStringAnsi(namePtr); } }
		public IntPtr       data;
		public uint         datalen;
		public bool         updated;
	}
}

[ExecuteInEditMode]
public class CFMODManager : CCriticalComponent
{
	// hack for sub class component with parameter
	private static bool m_staticDebug = false;
	public  bool m_debug;
	/// <summary>
	/// Routes to the live manager's inspector field once a singleton exists, and to the static
	/// fallback before that. A value set before Awake is ignored afterwards, because the getter
	/// then reads m_debug.
	/// </summary>
	public static bool isDebugging
	{
		get
		{
			if(m_singleton != null)
				return m_singleton.m_debug;
			else
				return m_staticDebug;
		}
		set
		{
			if(m_singleton != null)
				m_singleton.m_debug = value;
			else
				m_staticDebug = value;
		}
	}
	
	/// <summary>
	/// Set only by an Awake that passes every guard, and cleared by Shutdown. Other code uses it to
	/// reach CallAsync and the per-instance debug flag.
	/// </summary>
	public static CFMODManager   m_singleton = null;
	public static IRegulator     m_regulator = null;
	
	/// <summary>
	/// The low-level system is not created separately. InitFMOD fills it from the event system, so
	/// both are valid together and are nulled together in Shutdown.
	/// </summary>
	private static FMOD.System           m_system       = null;
	private static FMOD.EventSystem      m_eventSystem  = null;
	private static FMOD.MusicSystem      m_musicSystem  = null;
	public static FMOD.EventProject[]    m_soundProjects = null;
	public static string[]               m_soundProjectsNames = null;
	/// <summary>
	/// LoadSoundFiles fills m_soundBanks, m_soundBanksNames, m_soundBanksHandles and
	/// m_soundBanksBytes from the same lists in the same order, so one index refers to the same
	/// bank in all four.
	/// </summary>
	public static FMOD.Sound[]           m_soundBanks = null;
	public static string[]               m_soundBanksNames = null;
	/// <summary>
	/// Each handle pins the byte array that its sound reads in place. It must stay allocated until
	/// that sound is released.
	/// </summary>
	public static GCHandle[]             m_soundBanksHandles = null;
	public static byte[][]               m_soundBanksBytes = null;
	public static bool                   m_initialized = false;
	/// <summary>
	/// Consumed by PlayEvent when a parameter name is given. It is never reset, so the last value
	/// set is reused by later plays.
	/// </summary>
	public static float                  m_nextParmValue = 0.0f;
	private static FMOD.ChannelGroup     m_reverbGroup = null;
	private static string[]              m_sortedCategories = new string[0];
	private static Dictionary<string, CategoryInfo> m_eventCategories = new Dictionary<string, CategoryInfo>();
	private static Dictionary<string, FMOD.MusicPrompt> m_musicPrompts = new Dictionary<string, FMOD.MusicPrompt>();
	private static float                 m_musicBaseVolume = 1.0f;
	private static float                 m_masterBaseVolume = 1.0f; // master channel group volume
	/// <summary>
	/// The same delegate instance is passed to every event's setCallback. Keeping it in a static
	/// field keeps it referenced while native code may call it.
	/// </summary>
	private static FMOD.EVENT_CALLBACK   m_destructCallback = new FMOD.EVENT_CALLBACK(destructCallback);
	
	//---------------------------------------------------------------------
	// It's not totally a singleton because you can probably find more than one
	// of them in the scene. Running it under ExecuteInEditMode to make sure
	// it shuts down the sound engine and can switch between scenes fine.
	// However this must be the only CFMODManager running at a given time.
	// Using a singleton behaviour only for convenience.
	//---------------------------------------------------------------------

	private class CategoryInfo
	{
		public int              Index;
		public string           Name;
		/// <summary>
		/// The volume read from the project at load time. Relative volumes set later are multiplied
		/// by it rather than replacing it.
		/// </summary>
		public float            BaseVolume; // Initial category volume. Founded with FMOD API on CFMODManager.StaticInitialization
		public float            Volume;     // Relative category volume
		public FMOD.EventCategory  FMODCategory;
		public FMOD.ChannelGroup   FMODChannelGroup;
		
		public CategoryInfo() {}
		/// <summary>
		/// The project's mix is kept as the reference. For example, BaseVolume 0.8 and p_volume 0.5
		/// send 0.4 to FMOD and store 0.5 as Volume.
		/// </summary>
		public void SetVolume(float p_volume)
		{
			FMODCategory.setVolume(BaseVolume * p_volume);
			Volume = p_volume;
		}
	}

	/// <summary>
	/// Only the first enabled instance in play mode becomes the singleton and starts the engine. A
	/// later duplicate disables itself, so its OnDestroy returns early and leaves the shared engine
	/// running.
	/// </summary>
	public void            Awake             ()
	{
		// Singleton
		// ---------
		if (m_singleton == this) // If you are working with multiple scenes
			return; // this must prevents messed up initializations
		if (m_singleton != null)
		{
			enabled = false;
			return;
		}
		
		// In edit mode nothing is initialized here. Update would shut down anything that was
		// running.
		if (Application.isPlaying == false || enabled == false)
			return;
		
		m_singleton = this;
		
		StaticInitialization ();
	}

	public static void SetNextParmValue(float p_value) { m_nextParmValue = p_value; }
	
	public static void StaticInitialization ()
	{
		StaticInitialization(true);
	}

	/// <summary>
	/// The order matters. The event and low-level systems must exist before banks and projects are
	/// loaded. Categories are read after the projects are loaded, and music setup comes last.
	/// </summary>
	public static void StaticInitialization (bool p_fullLoad)
	{
		try
		{
			// Repeated calls are no-ops once a full initialization has succeeded.
			if (m_initialized == true)
				return;
			
			InitFMOD          (ref m_eventSystem, ref m_system);
			// When p_fullLoad is false, only .fev projects are loaded and no sound banks.
			LoadSoundFiles    (ref m_soundBanks, ref m_soundBanksHandles, ref m_soundBanksBytes, ref m_soundBanksNames, ref m_soundProjects, ref m_soundProjectsNames, p_fullLoad);
			SaveCategories    (ref m_eventCategories, ref m_sortedCategories);
			// Music failures are swallowed here, so the engine counts as initialized even when the
			// music system or its cue table is incomplete.
			try
			{
				InitMusicSystem   (ref m_musicSystem, ref m_musicPrompts);
			}
			// throws an exception on execution sometimes if there is no valid "music project", but it will work afterwards
			catch (Exception){}
			
			UnityEngine.Debug.Log("FMOD Initialization successful");
			
			// ERRCHECK throws on any failed FMOD call above. The flag is set only when every step
			// before it completed, and the exception is only logged.
			m_initialized = true;
		}
		catch (Exception exc)
		{
			UnityEngine.Debug.LogError(exc.ToString());
		}
	}
	
	/// <summary>
	/// Besides Unity's own call, CFMODTimingHelper can call this too, so it may run several times
	/// per frame.
	/// </summary>
	public void            Update        ()
	{
		if (!m_initialized)
			return;
		
		// Leaving play mode in the editor leaves the engine initialized. The first Update after
		// that shuts it down.
		if (Application.isEditor && !Application.isPlaying)
		{
			Shutdown();
			return;
		}
		
		// The listener follows the main camera with zero velocity. Without a main camera the
		// previous listener position stays in effect.
		if (UnityEngine.Camera.mainCamera != null)
		{
			Transform transformPos = UnityEngine.Camera.mainCamera.transform;
			
			Vector3 pos = transformPos.position;
			Vector3 forward = transformPos.forward;
			Vector3 up = transformPos.up;
			Vector3 vel = Vector3.zero;
			
			ERRCHECK(m_system.set3DListenerAttributes(0, ref pos, ref vel, ref forward, ref up));
		}
		
		// Advances the event system. FMOD applies the listener and event changes made since the
		// last call here.
		m_eventSystem.update();
	}
	
	/// <summary>
	/// Scales the master category's channel group by the master volume recorded in SaveCategories.
	/// For example, base 0.9 and p_volume 0.5 set 0.45.
	/// </summary>
	public static void                 SetVolume               (float p_volume)
	{
		if (!m_initialized)
			return;
		
		FMOD.ChannelGroup   mChGroup = new FMOD.ChannelGroup();
		FMOD.EventCategory  mCategory = new FMOD.EventCategory();
		
		ERRCHECK(m_eventSystem.getCategory("master", ref mCategory));
		ERRCHECK(mCategory.getChannelGroup(ref mChGroup));
		mChGroup.setVolume(p_volume * m_masterBaseVolume);
	}

	/// <summary>
	/// Unlike the other setters, this throws through ERRCHECK on failure, and that propagates out
	/// of SetEventInfo and PlayEvent.
	/// </summary>
	public static void                 SetVolume               (FMOD.Event p_event, float p_volume)
	{
		ERRCHECK(p_event.setVolume(p_volume));
	}
	
	/// <summary>
	/// Returns an info-only handle for the event, with position and volume applied. PlayEvent calls
	/// it before requesting the playable instance. Returns null when uninitialized or when the
	/// lookup fails.
	/// </summary>
	public static FMOD.Event           SetEventInfo            (string p_eventName, Vector3 p_position, float p_volume)
	{
		if (!m_initialized)
			return null;
		FMOD.Event  mEv = null;
		FMOD.RESULT result = m_eventSystem.getEvent(p_eventName, FMOD.EVENT_MODE.INFOONLY, ref mEv);
		if (result != FMOD.RESULT.OK)
		{
			ERRPRINT(result);
			return null;
		}
		
		Set3DPosition(mEv, p_position);
		SetVolume(mEv, p_volume);
		return mEv;
	}
	
	/// <summary>
	/// Sets the value of a parameter created with the name <paramref name="p_name"/> inside the
	/// event defined by <paramref name="p_ev"/>.
	/// </summary>
	public static void SetParameterValue(FMOD.Event p_ev, string p_name, float p_value)
	{
		var param = new FMOD.EventParameter();
		FMOD.RESULT result = p_ev.getParameter(p_name, ref param);
		if (result != FMOD.RESULT.OK)
		{
			ERRPRINT(result);
			return;
		}
		
		result = param.setValue(p_value);
		if (result != FMOD.RESULT.OK)
		{
			ERRPRINT(result);
			return;
		}
	}
	
	public static FMOD.Event PlayEvent(string p_eventName)
	{
		return PlayEvent(p_eventName, Vector3.zero, 1.0f);
	}

	/// <summary>
	/// With no parameter name given, m_nextParmValue is not applied.
	/// </summary>
	public static FMOD.Event PlayEvent(string p_eventName, Vector3 p_position, float p_volume)
	{
		return PlayEvent(p_eventName, p_position, p_volume, null);
	}
	
	/// <summary>
	/// To drive a parameter, call SetNextParmValue first; the stored value is applied here to the
	/// info-only handle. Returns null when the manager is not initialized or no instance could be
	/// obtained.
	/// </summary>
	public static FMOD.Event PlayEvent(string p_eventName, Vector3 p_position, float p_volume, string p_parmName)
	{
		FMOD.Event   mEv = null;
		FMOD.Event   mInfoEv = null;
		if (!m_initialized)
			return null;
		
		if (isDebugging == true)
			UnityEngine.Debug.Log("Playing FMOD event " + p_eventName);

		mInfoEv = SetEventInfo(p_eventName, p_position, p_volume);
		if(p_parmName != null)
			SetParameterValue(mInfoEv, p_parmName, m_nextParmValue);
		
		FMOD.RESULT   result;
		// The result is kept so that only a successful lookup with a handle is started.
		ERRPRINT(result = m_eventSystem.getEvent(p_eventName, FMOD.EVENT_MODE.DEFAULT, ref mEv));
		if (result == FMOD.RESULT.OK && mEv != null)
		{
			mEv.start();
			// The callback is registered after start. When the event finishes, destructCallback
			// releases this instance, so callers should not keep using the handle after it
			// finishes.
			mEv.setCallback(m_destructCallback, IntPtr.Zero);
		}
		return mEv;
	}
	
	/// <summary>
	/// Checks only CHANNELSACTIVE. An event in the PLAYING state whose channels have not started
	/// reports false. A failed state query throws.
	/// </summary>
	public static bool isPlaying(FMOD.Event p_ev)
	{
		FMOD.EVENT_STATE   state = 0;
		ERRCHECK(p_ev.getState(ref state));
		if ((state & FMOD.EVENT_STATE.CHANNELSACTIVE) != 0)
			return true;
		return false;
	}
	
	public static void Set3DPosition(FMOD.Event p_ev, Vector3 p_position)
	{
		Vector3 vel = Vector3.zero;
		ERRCHECK(p_ev.set3DAttributes(ref p_position, ref vel));
	}
	
	/// <summary>
	/// Pauses or resumes every event category and the music system together.
	/// </summary>
	public static void Pause(bool p_paused)
	{
		int       numcategories = 0;
		FMOD.EventCategory  category = new FMOD.EventCategory();
		
		ERRCHECK(m_eventSystem.getNumCategories(ref numcategories));
		for (int i = 0; i < numcategories; i++)
		{
			ERRCHECK(m_eventSystem.getCategoryByIndex(i, ref category));
			ERRCHECK(category.setPaused(p_paused));
			// A fresh wrapper is made for each index so the next getCategoryByIndex fills a new
			// object instead of rewriting the one just used.
			category = new FMOD.EventCategory();
		}
		ERRCHECK(m_musicSystem.setPaused(p_paused));
	}
	
	/// <summary>
	/// Converts the event length from milliseconds to seconds. For example, 2500 ms returns 2.5.
	/// </summary>
	public static float       GetTotalTime(FMOD.Event p_event)
	{
		int         index = 0;
		FMOD.EVENT_INFO  info = new FMOD.EVENT_INFO();
		System.IntPtr    userdataPtr = IntPtr.Zero;
		
		if (!m_initialized)
			return 0.0f;
		
		ERRCHECK(p_event.getInfo(ref index, ref userdataPtr, ref info));
		// A length of -1 becomes the large sentinel 100000 seconds, so callers waiting for the end
		// never reach it.
		if (info.lengthms == -1) // the event is played in realtime
			return 100000;
		else
			return info.lengthms / 1000.0f;
	}
	
	/// <summary>
	/// Returns 0 both when uninitialized and when the event name is not found.
	/// </summary>
	public static float GetTotalTime(string p_eventName)
	{
		FMOD.Event mEv = null;
		if (!m_initialized)
			return 0.0f;
		FMOD.RESULT mResult = m_eventSystem.getEvent(p_eventName, FMOD.EVENT_MODE.INFOONLY, ref mEv);
		if (mResult != FMOD.RESULT.OK)
		{
			return 0.0f;
		}
		return GetTotalTime(mEv);
	}
	
	/// <summary>
	/// Returns false only for a null handle or a failed state query. Every other case returns true.
	/// </summary>
	public static bool UpdateEvent(FMOD.Event p_ev, Vector3 p_position)
	{
		if (p_ev == null)
			return false;
		
		FMOD.RESULT  result;
		FMOD.EVENT_STATE state = 0;
		result = p_ev.getState(ref state);
		if (result != FMOD.RESULT.OK)
			return false;
		
		// Nothing to update while the event is neither playing nor has active channels.
		if ((state & (FMOD.EVENT_STATE.PLAYING | FMOD.EVENT_STATE.CHANNELSACTIVE)) == 0)
			return true;
		
		// With active channels the event follows p_position. If it is PLAYING but has no channels,
		// it is stopped instead.
		if ((state & FMOD.EVENT_STATE.CHANNELSACTIVE) != 0)
		{
			Set3DPosition(p_ev, p_position);
		}
		else
		{
			p_ev.stop();
		}
		return true;
	}
	
	/// <summary>
	/// A disabled duplicate returns early, so only the enabled singleton shuts the shared engine
	/// down.
	/// </summary>
	void         OnDestroy           ()
	{
		if (enabled == false)
			return;
		if (m_initialized == true)
			Shutdown();
	}
	
	/// <summary>
	/// The flag and singleton are cleared first, so calls guarded by m_initialized stop touching
	/// the engine even if teardown fails partway.
	/// </summary>
	public static void         Shutdown             ()
	{
		m_initialized = false;
		m_singleton = null;
		
		if (m_eventSystem != null)
		{
			FMOD.RESULT     result;
			if (m_musicSystem != null)
			{
				ERRPRINT(m_musicSystem.reset());
				ERRPRINT(m_musicSystem.freeSoundData(true));
				// Each prepared cue prompt is released before the table is cleared.
				foreach (var prompt in m_musicPrompts.Values)
				{
					prompt.release();
				}
				m_musicPrompts.Clear();
				m_musicSystem = null;
			}
			
			// Unload the projects
			if (m_soundProjects != null)
			{
				foreach (FMOD.EventProject prj in m_soundProjects)
				{
					ERRPRINT(prj.release());
				}
				m_soundProjects = null;
			}
			if (m_soundBanksNames != null)
			{
				// Banks are unloaded from the event system by the names they were preloaded under.
				// Then each Sound object is released.
				for (int i = 0; i < m_soundBanksNames.Length; ++i)
				{
					ERRPRINT(m_eventSystem.unloadFSB(m_soundBanksNames[i], 0));
				}
				m_soundBanksNames = null;
				
				for (int i = 0; i < m_soundBanks.Length; ++i)
				{
					if (m_soundBanks[i] == null)
						continue;
					ERRPRINT(m_soundBanks[i].release());
				}
				m_soundBanks = null;
			}
			// Handles are freed only after the banks are released, because those sounds were
			// opened in place on the pinned bytes.
			if (m_soundBanksHandles != null)
			{
				for(int i = 0; i < m_soundBanksHandles.Length; ++i)
				{
					m_soundBanksHandles[i].Free();
				}
				m_soundBanksHandles = null;
			}
			m_soundBanksBytes = null;
			m_soundProjectsNames = null;
			
			// If unload or release fails, the method returns early. The manager stays
			// uninitialized but keeps its event system reference.
			result = m_eventSystem.unload();
			if (result != FMOD.RESULT.OK)
			{
				ERRPRINT(result);
				UnityEngine.Debug.Log("FMOD couldn`t shutdown properly.");
				return;
			}
			result = m_eventSystem.release();
			if (result != FMOD.RESULT.OK)
			{
				ERRPRINT(result);
				UnityEngine.Debug.Log("FMOD couldn`t shutdown properly.");
				return;
			}
			m_eventSystem = null;
			m_system = null;
			GC.Collect();
			UnityEngine.Resources.UnloadUnusedAssets();
			
			UnityEngine.Debug.Log ("FMOD was shutdown successfully.");
		}
		else
			UnityEngine.Debug.Log("FMOD couldn't shutdown properly cause I lost the memory reference.");
	}
	
#region private_functions
	
	/// <summary>
	/// Ignores every callback type except EVENTFINISHED, and returns OK in all cases.
	/// </summary>
	private static FMOD.RESULT   destructCallback(System.IntPtr p_ev, FMOD.EVENT_CALLBACKTYPE p_type, System.IntPtr param1, System.IntPtr param2, System.IntPtr userData)
	{
		if (p_type != FMOD.EVENT_CALLBACKTYPE.EVENTFINISHED)
			return FMOD.RESULT.OK;
		
		// Wraps the raw native pointer in a new managed handle so it can be released.
		FMOD.Event  ev = new FMOD.Event();
		ev.setRaw (p_ev);
		
		// With a singleton, the release is passed to CallAsync with a 1.0 delay argument instead
		// of running inside the callback. Without one it happens immediately.
		if (m_singleton != null)
			m_singleton.CallAsync(1.0f, delegate()
			{
				ev.release ();
			});
		else
			ev.release ();
		return FMOD.RESULT.OK;
	}

	/// <summary>
	/// Builds every result in local lists and assigns the ref arrays only at the end. A throw from
	/// ERRCHECK partway therefore leaves the previous static arrays untouched.
	/// </summary>
	private static void          LoadSoundFiles            (
		ref FMOD.Sound[] p_soundBanks, 
		ref GCHandle[] p_soundBanksHandles,
		ref byte[][] p_soundBanksBytes,
		ref string[] p_soundBanksNames,
		ref FMOD.EventProject[] p_soundProjects,
		ref string[] p_soundProjectsNames,
		bool p_fullLoad)
	{
		FMOD.EventProject  tmpPrj = null;
		FMOD.Sound         tmpBank = null;
		GCHandle           tmpHandle;
		
		
		List<FMOD.EventProject>  prjList = new List<FMOD.EventProject>();
		List<string>             prjNamesList = new List<string>();
		List<FMOD.Sound>         bankList = new List<FMOD.Sound>();
		List<GCHandle>           bankHandleList = new List<GCHandle>();
		List<string>             bankNamesList = new List<string>();
		List<byte[]>             bankDataList = new List<byte[]>();

		FMOD.CREATESOUNDEXINFO   ExInfo;
		FMOD.EVENT_LOADINFO      loadInfo;

		ExInfo = new CREATESOUNDEXINFO();
		// FMOD reads the size field to know the struct layout. Both structs are reused across
		// iterations, and only their length fields change.
		ExInfo.cbsize  = Marshal.SizeOf(ExInfo);
		loadInfo = new FMOD.EVENT_LOADINFO();
		loadInfo.size  = (uint)Marshal.SizeOf(loadInfo);

		byte[]   data;

		// Scans every TextAsset under Resources/CriticalSounds. The kind is chosen by a
		// case-insensitive suffix of the asset name, and other names are skipped.
		var assets = Resources.LoadAll("CriticalSounds", typeof(TextAsset));
		foreach (var untypedAssset in assets)
		{
			TextAsset   txtSnd = untypedAssset as TextAsset;
			if (txtSnd == null)
				continue;

			// Load a sound bank.
			if (txtSnd.name.ToUpper().EndsWith(".FSB") && p_fullLoad == true)
			{
				data = txtSnd.bytes;
				ExInfo.length = (uint)data.Length;
				tmpBank = new FMOD.Sound();
				// The byte array is pinned because OPENMEMORY_POINT makes the sound read that
				// memory in place. The handle and the array are stored with the bank.
				tmpHandle = GCHandle.Alloc(data, GCHandleType.Pinned);
				// A bank whose name contains MUSIC in any case is opened as 2D. Every other bank
				// is opened as 3D.
				if (txtSnd.name.ToUpper().Contains("MUSIC")) // music uses 2d only
					ERRCHECK(m_system.createSound(tmpHandle.AddrOfPinnedObject(),
					(FMOD.MODE.CREATECOMPRESSEDSAMPLE | FMOD.MODE.OPENMEMORY_POINT | FMOD.MODE.SOFTWARE | FMOD.MODE._2D),
					ref ExInfo, ref tmpBank));
				else // sfx uses 3d
					ERRCHECK (m_system.createSound(tmpHandle.AddrOfPinnedObject(),
					(FMOD.MODE.CREATECOMPRESSEDSAMPLE | FMOD.MODE.OPENMEMORY_POINT | FMOD.MODE.SOFTWARE | FMOD.MODE._3D),
					ref ExInfo, ref tmpBank));
				
				// The bank is registered under its asset name. Shutdown passes the same name to
				// unloadFSB.
				ERRCHECK(m_eventSystem.preloadFSB(txtSnd.name, 0, tmpBank));
				bankList.Add(tmpBank);
				// Cleared so the next bank starts from a new handle instead of overwriting this
				// one.
				tmpBank = null;
				bankHandleList.Add(tmpHandle);
				bankNamesList.Add(txtSnd.name);
				bankDataList.Add(data);
				if (isDebugging == true)
					UnityEngine.Debug.Log("Loaded soundbank " + txtSnd.name);
			}
			// Load a sound project. We don't need a TXM with the project name (yet).
			else if (txtSnd.name.ToUpper().EndsWith(".FEV"))
			{
				data = txtSnd.bytes;
				// Projects are always loaded from memory, whatever the value of p_fullLoad.
				loadInfo.loadfrommemory_length = (uint)data.Length;
				
				FMOD.RESULT result = m_eventSystem.load(data, ref loadInfo, ref tmpPrj);
				ERRCHECK(result);
				prjList.Add(tmpPrj);
				prjNamesList.Add(txtSnd.name);
				if (isDebugging == true)
					UnityEngine.Debug.Log("Loaded project " + txtSnd.name);
			}
		}
		
		// store the constructed projects into static variables
		p_soundProjects = prjList.ToArray();
		p_soundProjectsNames = prjNamesList.ToArray();
		p_soundBanksHandles = bankHandleList.ToArray();
		p_soundBanksBytes = bankDataList.ToArray();
		p_soundBanks = bankList.ToArray();
		p_soundBanksNames = bankNamesList.ToArray();
	}
	
	/// <summary>
	/// Creates the event system first. The low-level system used everywhere else is the one it
	/// owns.
	/// </summary>
	private static void  InitFMOD                 (ref FMOD.EventSystem p_eventSystem, ref FMOD.System p_system)
	{
		int               numdrivers = 0;
		FMOD.SPEAKERMODE  speakermode = FMOD.SPEAKERMODE.STEREO;
		FMOD.CAPS         caps = FMOD.CAPS.NONE;
		
		FMOD.System.FMOD_Debug_SetLevel(FMOD.DEBUGLEVEL.LEVEL_NONE); // lower value -> better performance. Better to shutup all debug most of the time
		
		ERRCHECK(FMOD.Event_Factory.EventSystem_Create(ref p_eventSystem));
		ERRCHECK(p_eventSystem.getSystemObject(ref p_system));
		
		ERRCHECK(p_system.setDSPBufferSize (512, 4)); // 512/44100 * 4 =~ 0.04s delay, which means the sound
		// info set by the game (such as volume and 3d position) will not have an audible effect as if there was 
		// no latency. This should be on par with gamebryo's sound management algorithm.
		
		ERRCHECK(p_system.set3DSettings(1, 1, 1));

		// These locals are requested as the mixer format. In debug mode getSoftwareFormat
		// overwrites them with the values actually in effect.
		int             sampleRate = 44100;
		int             channels = 2;
		int             maxInput = 6;
		int             bits = 16;
		FMOD.SOUND_FORMAT       format = FMOD.SOUND_FORMAT.PCM16;
		FMOD.DSP_RESAMPLER  resampler = FMOD.DSP_RESAMPLER.LINEAR; // we hardly need high quality resampling because it costs a lot of CPU. It will seamlessly switch between modes depending on what the CPU allows
		
		ERRCHECK(p_system.setSoftwareFormat(sampleRate, format, channels, maxInput, resampler));
		
		
		// Finds out about PC's for debugging
		if (isDebugging == true)
		{
			ERRCHECK(p_system.getSoftwareFormat(ref sampleRate, ref format, ref channels, ref maxInput, ref resampler, ref bits));		
			UnityEngine.Debug.Log("Sample Rate = " + sampleRate);
			UnityEngine.Debug.Log("Channels = "    + channels);
			UnityEngine.Debug.Log("MaxInput = "    + maxInput);
			UnityEngine.Debug.Log("Bits = "        + bits);
			UnityEngine.Debug.Log("Sound Format = "+ format);
			UnityEngine.Debug.Log("DSP Resampler = "+ resampler);
		}
		
		// Queries driver 0 for its native speaker mode, which replaces the stereo default in
		// speakermode.
		ERRCHECK(p_system.getDriverCaps(0, ref caps, ref numdrivers, ref speakermode));
		if (isDebugging == true)
			UnityEngine.Debug.Log("Native speaker mode: " + speakermode);
		
		FMOD.RESULT result;
		
		result = p_system.setSpeakerMode(speakermode); // tries to detect the PC speaker setup
		if (result != FMOD.RESULT.OK) // if fail, falls back to Stereo
		{
			if (isDebugging == true)
				UnityEngine.Debug.Log("Fallback to stereo.");
			
			ERRCHECK(p_system.setSpeakerMode(FMOD.SPEAKERMODE.STEREO));
		}
		
		// The first argument is the channel limit. Profiling needs a network socket, so on a
		// socket error init is retried without it. Any other failure throws.
		result =  p_eventSystem.init (1024, FMOD.INITFLAGS.ENABLE_PROFILE, IntPtr.Zero, FMOD.EVENT_INITFLAGS.NORMAL); // attempt to initiate with profiling enabled
		if (result == FMOD.RESULT.ERR_NET_SOCKET_ERROR) // if fail
			result = p_eventSystem.init (1024, FMOD.INITFLAGS.NORMAL, IntPtr.Zero, FMOD.EVENT_INITFLAGS.NORMAL); // initiates the event system without profiling
		ERRCHECK(result);
		
		// Extracts latency information to compare with the gamebryo's algorithm
		if (isDebugging == true)
		{
			uint       dsp_length = 0;
			int        dsp_numbuffers = 0;
		
			ERRCHECK(p_system.getDSPBufferSize(ref dsp_length, ref dsp_numbuffers));

			UnityEngine.Debug.Log("FMOD Buffer Length = " + dsp_length + ", Number of Buffers = " + dsp_numbuffers);
		}
	}
	

	
	// ------------------------------------------------------------------------------------------
	// * REVERB *
	
	public static void RemoveReverb ()
	{
		if (m_reverbGroup == null)
			return;
		
		int            subgroupCount = 0;
		FMOD.ChannelGroup   master = new ChannelGroup();
		FMOD.ChannelGroup   subgroup = new ChannelGroup();
		FMOD.EventCategory  masterCategory = new EventCategory();
		
		ERRCHECK(m_eventSystem.getCategory("master", ref masterCategory));
		ERRCHECK (masterCategory.getChannelGroup(ref master));
				
		ERRCHECK (m_reverbGroup.getNumGroups (ref subgroupCount));
		// Iterates from the last index down, so moving a subgroup out does not shift the indices
		// still to be visited.
		for (int i = subgroupCount - 1; i >= 0; i--)
		{
			ERRCHECK (m_reverbGroup.getGroup (i, ref subgroup));
			ERRCHECK (master.addGroup (subgroup));
		}
		
		ERRCHECK (m_reverbGroup.release());
		m_reverbGroup = null;
	}

	/// <summary>
	/// Removes any current reverb first. A null or empty preset therefore just turns reverb off.
	/// </summary>
	public static void ApplyReverb (string p_reverbPreset, string[] cats)
	{
		FMOD.RESULT      result;
		FMOD.DSP         dsp = new FMOD.DSP();
		FMOD.EventCategory  category = new FMOD.EventCategory();
		FMOD.ChannelGroup   subgroup = new FMOD.ChannelGroup();
		FMOD.DSPConnection  connection = null;
		int             reverbIndex = 0;
		
		if (isDebugging == true)
			UnityEngine.Debug.Log("Loading " + p_reverbPreset + " preset");
		
		if (m_initialized == false)
			return;
		
		if (m_reverbGroup != null)
			RemoveReverb(); // should address subgroups, and assign them across. Unable to change preset just like that then
		
		if (p_reverbPreset == null || p_reverbPreset == String.Empty)
			return;
		
		m_reverbGroup = new FMOD.ChannelGroup();
		// Builds a new channel group with a single SFX reverb DSP. The listed categories are moved
		// into it so their output passes through the reverb.
		ERRCHECK(m_system.createChannelGroup("ReverbGroup", ref m_reverbGroup));
		ERRCHECK(m_system.createDSPByType(FMOD.DSP_TYPE.SFXREVERB, ref dsp));
		dsp.setActive(true);
		ERRCHECK(m_reverbGroup.addDSP(dsp, ref connection));
		
		// Category keys are stored uppercase and looked up case-sensitively, so names must be
		// uppercase. MASTER is skipped.
		foreach (string name in cats)
		{
			if (name == "MASTER")
				continue;
			CategoryInfo   info = GetCategoryInfo(name);
			if (info == null)
				UnityEngine.Debug.LogError("Sound category not found: " + name);
			else
				ERRPRINT(result = m_reverbGroup.addGroup(info.FMODChannelGroup));
		}
		
		FMOD.REVERB_PROPERTIES  perm = new FMOD.REVERB_PROPERTIES();
		// If the preset name is unknown, the method returns with the group and the moved
		// categories left in place and the DSP at its defaults. RemoveReverb undoes the moves.
		result = m_eventSystem.getReverbPreset(p_reverbPreset, ref perm, ref reverbIndex);
		if (result != RESULT.OK)
		{
			UnityEngine.Debug.LogError ("The reverb preset \"" + p_reverbPreset + "\" does not exist.");
			return;
		}
		
		// Copies each preset field into the matching SFX reverb DSP parameter. Failures are only
		// logged in debug mode.
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.DECAYHFRATIO, perm.DecayHFRatio));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.DECAYTIME, perm.DecayTime));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.DENSITY, perm.Density));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.DIFFUSION, perm.Diffusion));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.HFREFERENCE, perm.HFReference));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.LFREFERENCE, perm.LFReference));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.REVERBDELAY, perm.ReverbDelay));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.REVERBLEVEL, perm.Reverb));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.ROOM, perm.Room));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.ROOMHF, perm.RoomHF));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.ROOMLF, perm.RoomLF));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.REFLECTIONSDELAY, perm.ReflectionsDelay));
		ERRPRINT(dsp.setParameter((int)FMOD.DSP_SFXREVERB.REFLECTIONSLEVEL, perm.Reflections));
	}
	

#region MUSIC

	/// <summary>
	/// Walks the cue iterator until its value pointer is zero. A prompt is prepared for each cue
	/// and stored under its uppercase name.
	/// </summary>
	private static void        InitMusicSystem      (ref FMOD.MusicSystem p_musicSystem, ref Dictionary<string, FMOD.MusicPrompt> p_cues)
	{
		p_cues.Clear();
		FMOD.MUSIC_ENTITY   tmpCue = new FMOD.MUSIC_ENTITY();
		FMOD.MUSIC_ITERATOR iterator = new FMOD.MUSIC_ITERATOR();
		
		
		ERRCHECK(m_eventSystem.getMusicSystem(ref p_musicSystem));
		ERRCHECK(p_musicSystem.getCues(ref iterator, null));
		
		while (iterator.value != IntPtr.Zero)
		{
			// Get associated information
			tmpCue = (FMOD.MUSIC_ENTITY)Marshal.PtrToStructure(iterator.value, typeof(FMOD.MUSIC_ENTITY));
			if (isDebugging == true)
				UnityEngine.Debug.Log ("Music Cue " + tmpCue.id + " = " + tmpCue.name.ToUpper());
			
			// Prepare the cue
			FMOD.MusicPrompt m = new FMOD.MusicPrompt();
			ERRCHECK (p_musicSystem.prepareCue(tmpCue.id, ref m));
			// Dictionary.Add throws on a repeated uppercase name. StaticInitialization swallows
			// that, leaving the table partly filled.
			p_cues.Add(tmpCue.name.ToUpper(), m); // store it to call proper events
				
			// Iterate to next.
			ERRCHECK(p_musicSystem.getNextCue(ref iterator));
		}
		
		// Records the music system's initial volume.
		ERRCHECK(p_musicSystem.getVolume(ref m_musicBaseVolume));
		if (isDebugging  == true)
			UnityEngine.Debug.Log("Music Base Volume = " + m_musicBaseVolume);
	}
	
	/// <summary>
	/// Uppercases the requested name, so cue lookups are case-insensitive. An unknown cue is logged
	/// as an error and null is returned.
	/// </summary>
	private static FMOD.MusicPrompt GetMusicPrompt (string name)
	{
		FMOD.MusicPrompt prompt = null;
		if (m_musicPrompts.TryGetValue(name.ToUpper(), out prompt) == false)
		{
			UnityEngine.Debug.LogError("Music cue \"" + name + "\" does not exist." );
			return null;
		}
		return prompt;
	}
	
	/// <summary>
	/// Returns whether the prompt reports itself active right after begin. A failed begin is only
	/// logged in debug mode.
	/// </summary>
	public static bool BeginCue (string name)
	{
		FMOD.MusicPrompt  prompt = GetMusicPrompt(name);
		if (prompt == null)
			return false;
		FMOD.RESULT     result = prompt.begin();
		ERRPRINT(result);
		
		bool     active = false;
		prompt.isActive(ref active);
		return active;
	}

	/// <summary>
	/// Returns true when the prompt is no longer active after end.
	/// </summary>
	public static bool EndCue (string name)
	{
		FMOD.MusicPrompt    prompt = GetMusicPrompt(name);
		if (prompt == null)
			return false;
		FMOD.RESULT       result = prompt.end();
		ERRPRINT(result);
		
		bool    active = false;
		prompt.isActive(ref active);
		ERRPRINT(result);
		return !active;
	}

#endregion
#region CATEGORIES

	/// <summary>
	/// Records each category's name, base volume, channel group and index. The names are uppercased
	/// before use as keys.
	/// </summary>
	private static void SaveCategories (ref Dictionary<string, CategoryInfo> p_eventCategories, ref string[] p_sortedCategories)
	{
		FMOD.EventCategory  category = null;
		FMOD.ChannelGroup   channelGroup = null;
		CategoryInfo        tmpInfo;
		int                 categoryCount = 0;
		int                 length = 0;
		// categoryName is passed by ref to getInfo and may be repointed to the name. The original
		// allocation is kept in categoryBuffer so that buffer is the one freed.
		IntPtr              categoryBuffer = Marshal.AllocHGlobal(256);
		IntPtr              categoryName = categoryBuffer;
		string              eventCategory;
		float               volume = 0.0f;
		
		p_eventCategories = new Dictionary<string, CategoryInfo>();
		
		m_eventSystem.getNumCategories(ref categoryCount);
		m_sortedCategories = new string[categoryCount];
		for (int i = 0; i < categoryCount; i++)
		{
			tmpInfo = new  CategoryInfo();
			category = new FMOD.EventCategory();
			channelGroup = new FMOD.ChannelGroup();
			ERRCHECK(m_eventSystem.getCategoryByIndex(i, ref category));
			ERRCHECK(category.getVolume(ref volume));
			ERRCHECK(category.getInfo(ref length, ref categoryName));
			eventCategory = Marshal.PtrToStringAnsi(categoryName);
			eventCategory = eventCategory.ToUpper();
			ERRCHECK(category.getChannelGroup(ref channelGroup));
			tmpInfo.Index = i;
			tmpInfo.Name = eventCategory;
			tmpInfo.BaseVolume = volume;
			tmpInfo.Volume = 1.0f;
			tmpInfo.FMODCategory = category;
			tmpInfo.FMODChannelGroup = channelGroup;
			// The sorted array is filled here and sorted below. Its order no longer matches
			// CategoryInfo.Index, so use GetCategoryIndex to get an index.
			p_sortedCategories[i] = eventCategory;
			p_eventCategories.Add(eventCategory, tmpInfo);
		}
		Array.Sort(p_sortedCategories);
		Marshal.FreeHGlobal(categoryBuffer);
		
		channelGroup = new FMOD.ChannelGroup();
		// The master channel group's starting volume becomes m_masterBaseVolume, which
		// SetVolume(float) multiplies by.
		ERRCHECK(m_system.getMasterChannelGroup(ref channelGroup));
		ERRCHECK(channelGroup.getVolume(ref m_masterBaseVolume));
	}
	
	
	/// <summary>
	/// Null entries are skipped. Unknown names are logged by GetCategoryInfo and skipped.
	/// </summary>
	public static void SetCategoriesVolume (string[] p_categories, float p_volume)
	{
		if (p_categories == null)
		{
			UnityEngine.Debug.LogError("CFMODManager::SetCategoriesVolume - Null arguments.");
			return;
		}
		
		foreach (string cat in p_categories)
		{
			if (cat == null)
				continue;
			SetCategoryVolume(cat, p_volume);
		}
	}
	
	/// <summary>
	/// Pairs names with volumes by position. Null arrays or a length mismatch are logged and
	/// nothing is changed.
	/// </summary>
	public static void SetCategoriesVolume (string[] p_categories, float[] p_volume)
	{
		if (p_categories == null || p_volume == null)
		{
			UnityEngine.Debug.LogError("CFMODManager::SetCategoriesVolume - Null arguments.");
			return;
		}
		if (p_categories.Length != p_volume.Length)
		{
			UnityEngine.Debug.LogError("CFMODManager::SetCategoriesVolume - The number of elements in the given arrays does not match.");
			return;
		}
		
		int cCount = p_categories.Length;
		string category;
		for (int i = 0; i < cCount; i++)
		{
			category = p_categories[i];
			if (category == null)
				continue;
			
			SetCategoryVolume(category, p_volume[i]);
		}
	}

	/// <summary>
	/// Sets the raw FMOD category volume without scaling by BaseVolume, and leaves
	/// CategoryInfo.Volume unchanged. For example, 0.5 sets 0.5 here, while the string overload
	/// with BaseVolume 0.8 sets 0.4.
	/// </summary>
	public static void SetCategoryVolume (int p_catIndex, float p_volume)
	{
		FMOD.EventCategory  category = new EventCategory();
		ERRCHECK(m_eventSystem.getCategoryByIndex(p_catIndex, ref category));
		ERRCHECK(category.setVolume(p_volume));
	}

	public static void SetCategoryVolume (string p_categoryName, float p_volume)
	{
		CategoryInfo   info = GetCategoryInfo(p_categoryName);
		if (info == null)
			return;
		info.SetVolume(p_volume);
	}
	
	/// <summary>
	/// Keys are uppercase, so a mixed-case name misses and is logged as an error.
	/// </summary>
	private static CategoryInfo GetCategoryInfo (string p_categoryName)
	{
		CategoryInfo info;
		if (!m_eventCategories.TryGetValue(p_categoryName, out info))
		{
			UnityEngine.Debug.LogError("The sound category " + p_categoryName + " does not exist.");
			return null;
		}
		return info;
	}

	/// <summary>
	/// Returns -1 for an unknown name without logging. Otherwise it returns the FMOD category index
	/// captured at load.
	/// </summary>
	public static int GetCategoryIndex (string p_category)
	{
		CategoryInfo   info;
		if (!m_eventCategories.TryGetValue(p_category, out info))
			return -1;
		return info.Index;
	}

	/// <summary>
	/// Returns the internal array itself, so changes by a caller alter the shared list.
	/// </summary>
	public static string[] GetSortedCategories ()
	{
		return m_sortedCategories;
	}

#endregion
	
#endregion

#region error_management
	
	/// <summary>
	/// Logs only when debugging. Callers continue after the failure.
	/// </summary>
	static void ERRPRINT (FMOD.RESULT result)
	{
		if (isDebugging == true && result != FMOD.RESULT.OK)
			UnityEngine.Debug.LogError(result + " = " + FMOD.Error.String(result));
	}
	
	/// <summary>
	/// Always logs and then throws UnityException. This ends the calling method, and
	/// StaticInitialization catches it.
	/// </summary>
	static void ERRCHECK(FMOD.RESULT result)
	{
		if (result != FMOD.RESULT.OK)
		{
			UnityEngine.Debug.LogError(result + " = " + FMOD.Error.String(result));
			throw new UnityException(result + " = " + FMOD.Error.String(result));
		}
	}
	
#endregion
		
	
}

/// <summary>
/// Gives extra engine updates per frame from a camera's callbacks, before culling and after
/// rendering.
/// </summary>
public class CFMODTimingHelper : MonoBehaviour
{
	public void OnPreCull()
	{
		// UnityEngine.Object's bool conversion also treats a destroyed singleton as absent.
		if (CFMODManager.m_singleton)
			CFMODManager.m_singleton.Update();
	}
	
	public void OnPostRender()
	{
		if (CFMODManager.m_singleton)
			CFMODManager.m_singleton.Update();
	}
}
