/*
 * A label that shows an integer counting from its previous value to a target over m_timeToFill
 * seconds, timed by CCriticalTime.RealDeltaTime. SetValue and its add and subtract helpers set the
 * target and restart the count from the value currently shown. InnerUpdate moves the count on
 * while the label is active. DrawMe rebuilds the text whenever the shown value differs from the
 * last one turned into text.
 */
using UnityEngine;

public class CNumericLabel : CLabel {

    #region members

    public float m_timeToFill = 1.0f;

    int m_value = 0;
    int m_desiredValue = 0;
    int m_oldValue = 0;
    float counterTime = 0;

    string m_stringValue = "0";
    int m_lastValueCasted = 0;

    #endregion members

    #region properties

    public int Value
    {
        get { return m_value; }
    }

    public int DesiredValue
    {
        get { return m_desiredValue; }
    }

    public int ForceValue
    {
        get { return m_value; }
    }
    #endregion properties

    #region methods

    public void SetValue(int val)
    {
        // Setting the same target again does not restart the count.
        if (val != m_desiredValue)
        {
            m_desiredValue = val;
            m_oldValue = m_value;
            counterTime = 0;
        }
    }

    public void SetValueNow(int val)
    {
        m_value = m_desiredValue = m_oldValue = val;
        counterTime = m_timeToFill;
    }

    public void AddValue(int val)
    {
        SetValue(m_value + val);
    }

    public void AddValuePercent(float val)
    {
        // Adds a percentage of the shown value; 10 on 200 sets a target of 220.
        SetValue((int)(m_value + val * m_value / 100));
    }

    public void SubValue(int val)
    {
        SetValue(m_value - val);
    }

    public override void InnerUpdate()
    {
        base.InnerUpdate();

        if (IsActive)
        {
            if( counterTime < m_timeToFill )
            {
                counterTime += CCriticalTime.RealDeltaTime;

                if ( counterTime >= m_timeToFill )
                {
                    counterTime = m_timeToFill;
                    m_value = m_desiredValue;
                }
                else
                {
                    // Steps linearly and truncates to int. From 100 to 200 with a one-second fill,
                    // 0.25 s gives 125.
                    m_value = (int)((m_desiredValue - m_oldValue) * (counterTime / m_timeToFill)) + m_oldValue;
                }
            }
            else if (counterTime == 0 && m_timeToFill == 0)
            {
                m_value = m_desiredValue;
            }

        }
    }

    public override void Relocalize()
    {
        base.Relocalize();

        m_stringValue = m_value.ToString();
        m_lastValueCasted = m_value;

        // The number string replaces the localized text.
        m_parsedText = m_stringValue;
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        if (m_value != m_lastValueCasted)
            Relocalize();

        base.DrawMe(ref drawArea, ref maskArea);
    }
    #endregion methods
}
