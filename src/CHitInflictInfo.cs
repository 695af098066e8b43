/*
 * Stores integer weights for the four hit intensities. It uses them either to report a share or to
 * draw an intensity at random in proportion to the weights.
 */
using UnityEngine;
using System;

[Serializable]
public class CHitInflictInfo : CBaseDTO
{
    public CHitInflictInfo()
    {
        m_noneWeight = m_lightWeight = m_mediumWeight = m_heavyWeight = 0;
    }

    public CHitInflictInfo(int none, int light, int medium, int heavy)
    {
        m_noneWeight = none;
        m_lightWeight = light;
        m_mediumWeight = medium;
        m_heavyWeight = heavy;
    }

    public void SetWeight(EHitIntensity i, int w)
    {
        switch(i)
        {
            case EHitIntensity.NONE:
                m_noneWeight = w;
                break;
            case EHitIntensity.LIGHT_HIT:
                m_lightWeight = w;
                break;
            case EHitIntensity.MEDIUM_HIT:
                m_mediumWeight = w;
                break;
            case EHitIntensity.HEAVY_HIT:
                m_heavyWeight = w;
                break;
        };
    }

    /// <summary>
    /// Returns the share of the given intensity among the light, medium and heavy weights only,
    /// with NONE excluded. Example: weights 2, 3 and 5 give 0.3 for MEDIUM_HIT. With those three
    /// weights all zero, the float division gives NaN.
    /// </summary>
    public float GetPercentage(EHitIntensity type)
    {
        if(type == EHitIntensity.NONE) return 0;
        float weight = 0;
        switch(type)
        {
            case EHitIntensity.LIGHT_HIT:
                weight = m_lightWeight; break;
            case EHitIntensity.MEDIUM_HIT:
                weight = m_mediumWeight; break;
            case EHitIntensity.HEAVY_HIT:
                weight = m_heavyWeight; break;
        };
        return weight / (m_lightWeight + m_mediumWeight + m_heavyWeight);
    }

    /// <summary>
    /// Draws a cumulative pick. With weights 1, 2, 3 and 4 (total 10), a draw of 0.25 is above 0.1,
    /// so it is not NONE, but within 0.3, so the result is LIGHT_HIT. When all weights are zero the
    /// result is NONE.
    /// </summary>
    public EHitIntensity GetIntensity()
    {
        float test = UnityEngine.Random.value;
        float sum = 0;
        int total = m_noneWeight + m_lightWeight + m_mediumWeight + m_heavyWeight;
        if(total == 0) return EHitIntensity.NONE;
        sum += m_noneWeight;
        if(test <= sum / total) return EHitIntensity.NONE;
        sum += m_lightWeight;
        if(test <= sum / total) return EHitIntensity.LIGHT_HIT;
        sum += m_mediumWeight;
        if(test <= sum / total) return EHitIntensity.MEDIUM_HIT;
        return EHitIntensity.HEAVY_HIT;
    }

    public int m_noneWeight;
    public int m_lightWeight;
    public int m_mediumWeight;
    public int m_heavyWeight;
}
