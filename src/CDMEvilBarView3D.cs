/*
 * Drives the 3D evil meter: ActualizeEvilBar rescales a 0–1 evil fraction with AdjustPercent and
 * pushes it to every CEvilMeterController below this object. SetTier, Spring and Return swap the
 * tier indicator texture and play the matching animation. The controllers are collected in Start,
 * so bar updates need Start to have run.
 */
using UnityEngine;

public class CDMEvilBarView3D : MonoBehaviour {
    float m_percent = 0;
    CEvilMeterController[] m_controllers;
    public GameObject m_tierIndicator;
    public Texture2D m_tier1Texture;
    public Texture2D m_tier2Texture;
    public Texture2D m_tier3Texture;
    public Texture2D m_maxTexture;

    private void Start()
    {        
        m_controllers = GetComponentsInChildren<CEvilMeterController>();
    }

    public void ActualizeEvilBar(float p_percent)
    {
        float l_percent = AdjustPercent(p_percent);
        foreach (CEvilMeterController l_ctrl in m_controllers)
        {
            l_ctrl.m_percent = l_percent;
        }
    }

    /// <summary>
    /// Piecewise linear map, presumably to match the meter art: 0→0, 0.25→0.1784, 0.75→0.554, 1→1.
    /// Example: 0.5 gives 0.1784 + 0.5 × 0.3756 = 0.3662. Inputs above 1 go past 1.
    /// </summary>
    protected float AdjustPercent(float p_evilPercent)
    {
        if (p_evilPercent <= 0.25f)
        {
            return 0.1784f * (p_evilPercent / 0.25f);
        }
        else if (p_evilPercent <= 0.75f)
        {
            return 0.1784f + ((p_evilPercent -0.25f) / 0.5f) * 0.37560004f;
        }
        else
        {
            return 0.554f + ((p_evilPercent - 0.75f) / 0.25f) * 0.44599998f;
        }
    }

    public void SetTier(int tier)
    {        
        switch (tier)
        {
            case 0:
                // Tier 0 doesn't restart tierDown01 if it is already playing; the other tiers
                // always restart their animation.
                if (!animation.IsPlaying("tierDown01"))
                {
			        animation.Play("tierDown01");
                }
                m_tierIndicator.renderer.material.SetTexture("_MainTex", m_tier1Texture);
                break;
            // Tiers other than 0, 1 and 2 change nothing.
            case 1:
                animation.Play("tierUp01");
                m_tierIndicator.renderer.material.SetTexture("_MainTex", m_tier2Texture);
                break;
            case 2:
                animation.Play("tierUp02");
                m_tierIndicator.renderer.material.SetTexture("_MainTex", m_tier3Texture);
                break;
        }
    }

    public void Spring()
    {        
        m_tierIndicator.renderer.material.SetTexture("_MainTex", m_maxTexture);
        animation.Play("tierUp03");
    }

    public void Return()
    {	
        animation.Play("tierDown01");                
	}
}
