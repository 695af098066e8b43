/*
 * Shows one mana crystal's fill level, and switches to the full colour and texture only at exactly
 * 100 percent.
 */
using UnityEngine;

public class CDMManaView3D : MonoBehaviour
{
    public  CEvilMeterController   m_controller;
    public  Renderer               m_globeRenderer;
    public  Texture2D              m_globeTexture;
    public  Texture2D              m_globeNoColorTexture;    
    public  Color                  m_fullFillingColor;
    public  Color                  m_weakFillingColor;

    public void SetPercent(float p_percent)
    {
        m_controller.m_percent = p_percent;
        // Any partial fill, such as 0.99, uses the weak colour and the colourless texture.
        if(p_percent == 1.0f)
        {
            m_controller.SetFillingColor(m_fullFillingColor);
            m_globeRenderer.material.SetTexture("_MainTex", m_globeTexture);
        }
        else
        {
            m_controller.SetFillingColor(m_weakFillingColor);    
            m_globeRenderer.material.SetTexture("_MainTex", m_globeNoColorTexture);
        }
    }
}
