/*
 * Holds one snapshot's settings and lazily builds its CMix. MixChanged discards the cached mix, so
 * the next GetMix rebuilds it from the current settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSnapshot : MonoBehaviour
{
    private CMix m_mix;

    public ESnapshotLocking m_lock = ESnapshotLocking.Off;
    
    public CSnapshotInfo m_snapInfo = new CSnapshotInfo();

    /// <summary>
    /// Set by CMixDirector: raised when the snapshot is listed as a sub snapshot and lowered on
    /// removal.
    /// </summary>
    public int UsageCounter {get; set;}

    [SerializationIgnore]
    public bool m_reverbFoldout = false;

    [SerializationIgnore]
    public bool m_dirty = false;
    
    
    public CMix GetMix()
    {
        if (m_mix == null)
        {
            m_mix = new CMix(this);
        }
        return m_mix;
    }
    
    public void MixChanged()
    {
        m_mix = null;
    }


}

[Serializable]
public class CSnapshotInfo
{
    public float m_masterVolume = 1;
    /// <summary>
    /// Seconds that CMixDirector fades over when this snapshot is added or removed.
    /// </summary>
    public float m_enterFadeTime = 0.5f;
    public float m_exitFadeTime = 0.5f;

    public string m_reverb = string.Empty;
    public List<string> m_reverbCategories = new List<string>();

    public string[] m_categories = new string[0];
    public float[] m_volumes = new float[0];

}
