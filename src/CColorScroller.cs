/*
 * Selects one of m_colorSamples colors taken evenly along the middle row of a palette texture.
 * Selection comes from previous/next events, from a new-value event holding a fraction, or from
 * SelectColor's nearest match. A change made through SelectedSample plays a sound when the index
 * differs, moves the bar to index/count and sends CEventNewIndex. The palette is rebuilt when its
 * count differs from m_colorSamples.
 */
using UnityEngine;
using System.Collections.Generic;

public class CColorScroller : CWidget
{
    public Texture2D m_texturePallete;
    public int m_colorSamples = 16;
    public CBar m_bar;

    private List<Color> m_pallete = new List<Color>();
    private int m_selectedSample = -1;

    public int SelectedSample
    {
        get
        {
            return m_selectedSample;
        }
        set
        {
            // Out-of-range values are ignored, so Previous at index 0 or Next at the last index
            // leaves the selection as it is.
            if (value >= 0 && value < m_colorSamples)
            {
                if (m_selectedSample != value)
                {
                    PlaySound(EInterfaceSound.MOUSE_OVER);
                }
                m_selectedSample = value;
                UpdateBar();
                SendEvent(new CEventNewIndex(this, value));
            }
        }
    }
    public Color SelectedColor
    {
        get
        {
            // Returns white while nothing is selected (-1) or when the index lies past the
            // palette, for example when there is no texture.
            if (m_pallete.Count > m_selectedSample && m_selectedSample >= 0)
            {
                return m_pallete[m_selectedSample];
            }
            return Color.white;
        }
    }

    public void CEventPrevious(CEventPrevious e)
    {
        SelectedSample--;
    }
    public void CEventNext(CEventNext e)
    {
        SelectedSample++;
    }
    public void CNewValueSetted(CNewValueSetted e)
    {
        // The fraction becomes an index by truncation: 0.5 with 16 samples gives 8, and 1.0 gives
        // 16, which the setter ignores.
        SelectedSample = (int)(e.Value*m_colorSamples);
    }

    public void UpdateBar()
    {
        if (m_bar != null)
        {
            // Index 8 of 16 gives 0.5, the inverse of the mapping in CNewValueSetted.
            m_bar.Value = m_selectedSample / (float)m_colorSamples;
        }
    }

    protected override void BeforeAwake()
    {
        AddEventListener(this);
    }

    protected override void StartMe()
    {
        base.StartMe();
        UpdatePalette();
        SelectedSample = Mathf.Clamp(m_selectedSample, 0, m_colorSamples);
    }

    /// <summary>
    /// Sum of the absolute differences of the four RGBA channels.
    /// </summary>
    private float ColorDiff(Color colorA, Color colorB)
    {
        return Mathf.Abs(colorA.a - colorB.a) +
            Mathf.Abs(colorA.r - colorB.r) +
            Mathf.Abs(colorA.b - colorB.b) +
            Mathf.Abs(colorA.g - colorB.g);
    }

    /// <summary>
    /// Ties keep the earliest index because the comparison is strict. The field is written
    /// directly, so there is no sound and no range check, and with an empty palette the previous
    /// index stays.
    /// </summary>
    public void SelectColor(Color color)
    {
        UpdatePalette();
       
        float minDiff = float.MaxValue;
        for (int i = 0; i < m_pallete.Count; i++)
        {
            if (minDiff > ColorDiff(m_pallete[i], color))
            {
                minDiff = ColorDiff(m_pallete[i], color);
                m_selectedSample = i;
            }
        }

        UpdateBar();
        SendEvent(new CEventNewIndex(this, m_selectedSample));
    }

    public void UpdatePalette()
    {
        // Only the count is compared, so a different texture with the same sample count keeps the
        // old colors.
        if(m_pallete.Count == m_colorSamples)
        {
            return;
        }

        m_pallete.Clear();

        for (int i = 0; i < m_colorSamples; i++)
        {
            if (m_texturePallete != null)
            {
                // Samples the center of each equal slice: sample 0 of 16 is at u = 0.03125.
                // Without a texture nothing is added, so the palette stays empty and the rebuild
                // runs again on the next call.
                m_pallete.Add(m_texturePallete.GetPixelBilinear((i + 0.5f) / m_colorSamples, 0.5f));
            }
        }
    }
}
