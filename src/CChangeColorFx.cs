/*
 * Tints the effect engine of the parent pack. Playing sets m_color over m_duration, and each
 * intensity change blends that color toward white and passes the time left until m_fadeEndTime as
 * the transition time. Both calls are skipped unless the parent pack, its link target and its
 * effect engine are all set.
 */
using UnityEngine;

/// <summary>
/// Altera as propriedades de um CBundleFxEngine
/// </summary>
public class CChangeColorFx : CFxInstance
{
    public Color m_color;
    public float m_duration = 0;

    protected override float SpecificGetTotalTime()
    {
        return m_duration;
    }

    protected override void SpecificPlay(float p_intensity)
    {
        if (m_parentPack != null && m_parentPack.m_linkTarget != null && m_parentPack.m_effectEngine != null)
        {
            m_parentPack.m_effectEngine.SetColor(m_color, m_duration);
        }
    }

    protected override void SpecificStop()
    {
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
        if (m_parentPack != null && m_parentPack.m_linkTarget != null && m_parentPack.m_effectEngine != null)
        {
            // Interpola entre a cor definida e branco
            m_parentPack.m_effectEngine.SetColor(Color.Lerp(m_color, Color.white, p_intensity), m_fadeEndTime - Time.time);
        }
    }

    protected override void SpecificBaking()
    {
    }

    protected override int SpecificGetResourceID()
    {
        return 0;
    }
}
