/*
 * Holds a float clamped to [m_min, m_max] and a base value that percentage changes and Revert work
 * from. The base is taken lazily on the first change, from the current value, and NegativeInfinity
 * marks it as unset.
 */
using System;
using UnityEngine;

[Serializable]
public class CFloatAttribute
{
    [SerializeField] float m_value;
    [SerializeField] float m_min = float.NegativeInfinity;
    [SerializeField] float m_max = float.PositiveInfinity;
    /// <summary>
    /// Not serialized, so the base is unset again whenever Unity deserializes the attribute.
    /// </summary>
    float m_baseValue = float.NegativeInfinity;

    public CFloatAttribute() 
    { 
    }

    public CFloatAttribute(float start)
    {
        this.m_value = start;
        this.m_baseValue = m_value;
    }

    public CFloatAttribute(float start, float min, float max)
    {
        // Unlike the one-argument constructor, this leaves the base unset and does not clamp
        // start.
        this.m_value = start; this.m_min = min; this.m_max = max;
    }

    public float Value
    {
        get { return m_value; }
        set 
        { 
            // The setter captures the base only while the current value lies within range.
            if (m_baseValue == float.NegativeInfinity && m_value <= m_max && m_value >= m_min)
            {
                m_baseValue = m_value;
            }
            m_value = Mathf.Clamp(value, this.m_min, this.m_max); 
        }
    }

    public void AffectByPercentage(float percentage)
    {
        if (m_baseValue == float.NegativeInfinity) m_baseValue = m_value;
        // The percentage applies to the base, not the current value. With base 10, 0.5 gives 15,
        // then 20 on a second call.
        Value = m_value + m_baseValue * percentage;        
    }

    public void AffectByValue(float val)
    {
        if (m_baseValue == float.NegativeInfinity) m_baseValue = m_value;
        Value = m_value + val;
    }

    public void Revert()
    {
        if (m_baseValue == float.NegativeInfinity) m_baseValue = m_value;
        Value = m_baseValue;
    }

    public void SetToMin()
    {
        if (m_baseValue == float.NegativeInfinity) m_baseValue = m_value;
        Value = this.m_min;
    }

    public void SetToMax()
    {
        if (m_baseValue == float.NegativeInfinity) m_baseValue = m_value;
        Value = this.m_max;
    }
}
