/*
 * Loads a named mixing sub-snapshot through CMixDirector on play and removes it on stop, with a
 * fixed m_activePlayTime. Intensity has no effect, and the hash of the name is the resource ID.
 */
using UnityEngine;

public class CMixingChangeFx : CFxInstance 
{
    public string m_submixName = string.Empty;
    public float m_activePlayTime = 6f;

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
        return m_activePlayTime;
    }
}
