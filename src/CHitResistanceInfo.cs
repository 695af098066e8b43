/*
 * Holds a resist chance per hit intensity as a fraction compared against Random.value, and lets
 * callers read, roll or adjust it. NONE never resists.
 */
using UnityEngine;
using System;

[Serializable]
public class CHitResistanceInfo : CBaseDTO
{
    public CHitResistanceInfo()
    {
    }

    public float GetPercentage(EHitIntensity type)
    {
        if (type == EHitIntensity.NONE) return 0;
        switch (type)
        {
            case EHitIntensity.LIGHT_HIT:
                return m_lightPerc;
            case EHitIntensity.MEDIUM_HIT:
                return m_mediumPerc;
            case EHitIntensity.HEAVY_HIT:
                return m_heavyPerc;
            default:
                return 0;
        };
    }

    /// <summary>
    /// Passes when a draw from 0 to 1 is at or below the chance, so a chance of 0.25 resists about
    /// a quarter of hits and 1 or more resists all of them.
    /// </summary>
    public bool TestResistance(EHitIntensity type)
    {
        float chance = UnityEngine.Random.value;
        if (type == EHitIntensity.NONE) return false;
        switch (type)
        {
            case EHitIntensity.LIGHT_HIT:
                return chance <= m_lightPerc;
            case EHitIntensity.MEDIUM_HIT:
                return chance <= m_mediumPerc;
            case EHitIntensity.HEAVY_HIT:
                return chance <= m_heavyPerc;
            default:
                return false;
        };
    }

    /// <summary>
    /// Adds val to the stored chance with no clamping, so a negative val can push it below 0, which
    /// makes TestResistance always fail for that intensity.
    /// </summary>
    public void ChangeResistance(EHitIntensity type, float val)
    {
        if (type == EHitIntensity.NONE) return;
        switch (type)
        {
            case EHitIntensity.LIGHT_HIT:
                m_lightPerc += val; break;
            case EHitIntensity.MEDIUM_HIT:
                m_mediumPerc += val; break;
            case EHitIntensity.HEAVY_HIT:
                m_heavyPerc += val; break;
        };
    }

    public float m_lightPerc;
    public float m_mediumPerc;
    public float m_heavyPerc;
}
