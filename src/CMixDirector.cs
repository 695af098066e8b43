/*
 * Blends named audio mix snapshots into the live mix and keeps clients in step. Snapshots are
 * child components looked up by name, ignoring case. UpdateMixChain stacks one main snapshot and a
 * list of sub snapshots on a base mix of global volumes, then either applies the result at once or
 * starts a timed fade that Update advances. Public static entry points act only on the server with
 * an enabled instance, and network serialization sends the snapshot names so that clients replay
 * them through the private helpers. Loading screens and game-state changes drop every sub
 * snapshot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class CMixDirector : CCriticalComponent
{
    public CSnapshot m_defaultSnapshot;
    public CSnapshot m_currentSnapshot;
    public List<CSnapshot> m_currentSubSnapshots = new List<CSnapshot>();
    public bool m_debug = false;
    public static Dictionary<string, CSnapshotInfo > m_saveMap = new Dictionary<string,CSnapshotInfo>();

    /// <summary>
    /// Child snapshots keyed by upper-cased GameObject name. Two children whose names differ only
    /// in case make Add throw.
    /// </summary>
    private Dictionary<string, CSnapshot> m_mixMap = new Dictionary<string, CSnapshot>();
    private static CMixDirector m_instance;
    public CMix m_currentMix;
    private CMix m_baseMix;
    private bool m_inFade = false;
    private CMix m_fadeFrom;
    private CMix m_fadeTo;
    private float m_totalFadeTime;
    private float m_fadeStartTime;

    void Awake()
    {
        // The check also passes when the instance is already this object, so the same director
        // sets up again instead of destroying itself.
        if (m_instance == null || m_instance == this)
        {
            m_instance = this;
            SetupMixMap();
            m_baseMix = new CMix(1,1);
			BackEndEvents.OnLoadingScreenLoaded.Register(() => {
				CMixDirector._ClearAllSubMixes();
			});

			BackEndEvents.OnStateChanged.Register((CBaseGameState oldState, CBaseGameState newState) => {
				CMixDirector._ClearAllSubMixes();
			});
        }
        else
        {
            Debug.LogError("Existem dois CMixDirectors na cena.");
            Destroy(this);
        }
    }

    void Start()
    {
        // With ExecuteInEditMode, Start also runs in the editor outside play mode, and there the
        // default snapshot is not applied.
        if (!Application.isPlaying && Application.isEditor)
        {
            return;
        }

        m_currentSnapshot = m_defaultSnapshot;

        if (m_currentSnapshot != null)
        {
            UpdateMixChain(0);
        }
    }

    public static bool IsDebugging()
    {
        if(m_instance != null)
        {
            return m_instance.m_debug;
        }
        return false;
    }

    void Update()
    {
        if (!m_inFade)
        {
            return;
        }

        // Timing uses real time, so fades progress even when the time scale is zero. Example: a
        // 0.5 s fade started at 10.0 gives a ratio of 0.4 at 10.2. After 10.5 the target mix is
        // applied as it is and the fade ends.
        if (Time.realtimeSinceStartup > m_fadeStartTime + m_totalFadeTime)
        {
            m_inFade = false;
            m_currentMix = m_fadeTo;
            m_fadeTo.Apply();
            m_fadeFrom = null;
            m_fadeTo = null;
            return;
        }

        float ratio = (Time.realtimeSinceStartup - m_fadeStartTime) / m_totalFadeTime;
        // CMix.Interpolate receives m_currentMix as its first argument, and that mix is then
        // applied every frame.
        CMix.Interpolate(m_currentMix, m_fadeFrom, m_fadeTo, ratio);
        m_currentMix.Apply();
    }

    private void OnSerializeNetworkView(BitStream bs)
    {
        CCriticalBitStream critStream;
        string snapshotName = string.Empty;
        int count = 0;
        string subSnapshotName = string.Empty;
        // Writes the main snapshot name, or "NULL" when there is none, then the count and names of
        // the sub snapshots. The reading side consumes them in the same order.
        if (bs.isWriting)
        {
            critStream = new CCriticalBitStream();
            snapshotName = m_currentSnapshot != null ? m_currentSnapshot.gameObject.name : "NULL";
            CStaticSerializer.SerializeString(snapshotName, critStream);
            critStream.WriteInt32(m_currentSubSnapshots.Count);


            foreach (CSnapshot snapshot in m_currentSubSnapshots)
            {
                CStaticSerializer.SerializeString(snapshot.gameObject.name, critStream);
            }

            critStream.Flush(bs);
        }
        else
        {
            // Readers drop their sub snapshots first and rebuild from the stream through the
            // underscored helpers, which skip the server-only check in AssertInstance.
            _ClearAllSubMixes(0);
            critStream = new CCriticalBitStream(bs);
            snapshotName = CStaticSerializer.DeserializeString(critStream);
            if (snapshotName != "NULL")
            {
                _LoadMainSnapshot(snapshotName);
            }
            count = critStream.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                subSnapshotName = CStaticSerializer.DeserializeString(critStream);
                _LoadSubSnapshot(subSnapshotName);
            }


        }
    }

    private void SetupMixMap()
    {
        CSnapshot[] mixArray = GetComponentsInChildren<CSnapshot>();
        m_mixMap.Clear();
        foreach (CSnapshot mix in mixArray)
        {
            m_mixMap.Add(mix.gameObject.name.ToUpper(), mix);
        }
    }

    public static void SetGlobalVolumes(float p_fxVolume, float p_musicVolume)
    {
        if(AssertInstance() == false)
        {
            return;
        }

        // Global volumes form the base of every chain, and a change fades in over 0.2 s.
        m_instance.m_baseMix = new CMix(p_fxVolume, p_musicVolume);
        m_instance.UpdateMixChain(0.2f);
    }

    public static void MixChanged(CSnapshot p_snap)
    {
        if(AssertInstance() == false)
        {
            return;
        }

        // A change to the main snapshot reapplies its reverb, if it names one, and rebuilds at
        // once. A change to a listed sub snapshot only rebuilds.
        if (p_snap == m_instance.m_currentSnapshot)
        {
            CFMODManager.RemoveReverb();
            
            if (string.IsNullOrEmpty(p_snap.m_snapInfo.m_reverb) == false)
            {
                CFMODManager.ApplyReverb(p_snap.m_snapInfo.m_reverb, p_snap.m_snapInfo.m_reverbCategories.ToArray());
            }

            m_instance.UpdateMixChain(0);
        }

        if (m_instance.m_currentSubSnapshots.Contains(p_snap))
        {
            m_instance.UpdateMixChain(0);
        }
    }

    private static CSnapshot GetSnapshot(string p_mixName)
    {
        CSnapshot snapshot;
        // Upper-casing the name matches the keys, so case does not matter. An unknown name gives
        // null, and callers then do nothing.
        if (!m_instance.m_mixMap.TryGetValue(p_mixName.ToUpper(), out snapshot))
        {
            return null;
        }

        return snapshot;
    }



    public static void LoadMainSnapshot(string p_mixName)
    {
        if (p_mixName == string.Empty)
        {
            return;
        }

        if(AssertInstance() == false)
        {
            return;
        }

        if (IsDebugging())
        {
            Debug.Log("Load Main Snapshot " + p_mixName);
        }
        _LoadMainSnapshot(p_mixName);
    }

    private static void _LoadMainSnapshot(string p_mixName)
    {
        CSnapshot snap = GetSnapshot(p_mixName);

        if (snap == null)
        {
            return;
        }

        m_instance.m_currentSnapshot = snap;
        CFMODManager.RemoveReverb();
        // The old reverb is removed before the new snapshot's reverb is applied. The chain then
        // fades over the snapshot's enter time.
        CFMODManager.ApplyReverb(snap.m_snapInfo.m_reverb, snap.m_snapInfo.m_reverbCategories.ToArray());
        m_instance.UpdateMixChain(snap.m_snapInfo.m_enterFadeTime);
    }

    public static void LoadSubSnapshot(string p_mixName)
    {
        if (p_mixName == string.Empty)
        {
            return;
        }

        if(AssertInstance() == false)
        {
            return;
        }

        if (IsDebugging())
        {
            Debug.Log("Load Sub Snapshot " + p_mixName);
        }
        _LoadSubSnapshot(p_mixName);
    }


    private static void _LoadSubSnapshot(string p_mixName)
    {
        CSnapshot snap = GetSnapshot(p_mixName);
        
        if (snap == null)
        {
            return;
        }

        // Neither the main snapshot nor one already listed is added again, so a snapshot appears
        // in the list at most once.
        if (snap == m_instance.m_currentSnapshot)
        {
            return;
        }

        if (m_instance.m_currentSubSnapshots.Contains(snap))
        {
            return;
        }

        m_instance.m_currentSubSnapshots.Add(snap);
        snap.UsageCounter++;
        m_instance.UpdateMixChain(snap.m_snapInfo.m_enterFadeTime);
    }

    public static void RemoveSubSnapshot(string p_subSnapshotName)
    {
        if (p_subSnapshotName == string.Empty)
        {
            return;
        }

        if(AssertInstance() == false)
        {
            return;
        }

        if (IsDebugging())
        {
            Debug.Log("RemoveSub " + p_subSnapshotName);
        }
        _RemoveSubMix(p_subSnapshotName);
    }

    private static void _RemoveSubMix(string p_mixName)
    {
        CSnapshot snap = GetSnapshot(p_mixName);

        if (snap == null)
        {
            return;
        }

        if (snap == m_instance.m_currentSnapshot)
        {
            // Can't remove a main mix
            return;
        }

        if (!m_instance.m_currentSubSnapshots.Contains(snap))
        {
            return;
        }
        _RemoveSubMix(snap);
    }

    private static void _RemoveSubMix(CSnapshot snap)
    {
        snap.UsageCounter--;
        // An entry leaves the list, fading over its exit time, only when its counter falls to
        // zero.
        if (snap.UsageCounter == 0)
        {
            m_instance.m_currentSubSnapshots.Remove(snap);
            m_instance.UpdateMixChain(snap.m_snapInfo.m_exitFadeTime);
        }
    }

    private static void _ClearAllSubMixes()
    {
        _ClearAllSubMixes(0);
    }

    private static void _ClearAllSubMixes(float p_fadeTime)
    {
        // Each pass decrements the first entry's counter. The chain is rebuilt once more at the
        // end with the given fade.
        while (m_instance.m_currentSubSnapshots.Count > 0)
        {
            _RemoveSubMix(m_instance.m_currentSubSnapshots[0]);
        }
        m_instance.UpdateMixChain(p_fadeTime);
    }

    /// <summary>
    /// Mixes stack from the base mix, then the main snapshot, then each sub snapshot in order; a
    /// zero fade, or no current mix yet, applies at once, otherwise fades from the current mix.
    /// </summary>
    private void UpdateMixChain(float p_fadeTime)
    {
        if (m_currentSnapshot == null)
        {
            return;
        }

        CMix newMix = new CMix(m_baseMix);
        newMix.Accumulate(m_currentSnapshot.GetMix(), 1);

        foreach (CSnapshot snapshot in m_currentSubSnapshots)
        {
            newMix.Accumulate(snapshot.GetMix(), 1);
        }

        if (p_fadeTime == 0 || m_currentMix == null)
        {
            m_currentMix = newMix;
            newMix.Apply();
            m_inFade = false;
            return;
        }

        m_inFade = true;
        m_totalFadeTime = p_fadeTime;
        m_fadeStartTime = Time.realtimeSinceStartup;
        m_fadeFrom = new CMix(m_currentMix);
        m_fadeTo = newMix;
    }

    private static bool AssertInstance()
    {
        // Checks, in order, that an instance exists, that it is enabled and that this peer is the
        // server. Errors are logged only in debug mode.
        if(m_instance == null)
        {
            if (IsDebugging())
            {
                Debug.LogError("Ainda nÃ£o existe uma instancia do CMixDirector na cena (ou talve o Awake dela nÃ£o tenha rodado).");
            }
            return false;
        }

        if(m_instance.enabled == false)
        {
            return false;
        }

        if (CNetwork.IsServer() == false)
        {
            if (IsDebugging())
            {
                Debug.LogError("CMixDirector sÃ³ pode ser chamada diretamente no server.");
            }
            return false;
        }

        return true;
    }
}
