/*
 * Loads a named mixing sub-snapshot on play and removes it on stop, as CMixingChangeFx does, but
 * takes its total time from a CFMODFx on the same object.
 */
using UnityEngine;

public class CMixingChangeWithFMODFx : CFxInstance
{
    public string m_submixName = string.Empty;

    protected override void SpecificBaking()
    {
    }

    protected override void SpecificStop()
    {
        CMixDirector.RemoveSubSnapshot(m_submixName);
    }

    protected override void SpecificPlay(float p_intensity)
    {
        CMixDirector.LoadSubSnapshot(m_submixName);
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
    }

    protected override int SpecificGetResourceID()
    {
        return m_submixName.GetHashCode();
    }

    protected override float SpecificGetTotalTime()
    {
        // Without a CFMODFx on this object the total time is 0; otherwise it is that effect's
        // GetTotalTime.
        CFMODFx lFmodFx = GetComponent<CFMODFx>();
        
        if (lFmodFx != null)
        {
            return lFmodFx.GetTotalTime();
        }
        
        return 0;
    }
}
