/*
 * Hooks the widget's BeforeUpdateScale event to set its scale to its current size divided by
 * baseSize; 1920×1080 against 1440×1080 gives (1.333, 1). The current size comes from m_size for a
 * CAspectLimitedFrame, from the screen for a CFloatingHud and from the widget area otherwise.
 * Subclasses set baseSize before calling base Start.
 */
using UnityEngine;


public class CScaleSetter : MonoBehaviour
{
    CWidget m_baseWidget;
    Vector2 curentSize; 
    Vector2 scale = new Vector2();
    public Vector2 baseSize = new Vector2(1440, 1080);
    public virtual void Start()
    {
        m_baseWidget =  GetComponent<CWidget>();
        m_baseWidget.BeforeUpdateScale += delegate()
        {
            if(m_baseWidget is CAspectLimitedFrame)
            {
                curentSize.x = m_baseWidget.m_size.x;
                curentSize.y = m_baseWidget.m_size.y;
            }
            else if(m_baseWidget is CFloatingHud)
            {
                curentSize.x = Screen.width;
                curentSize.y = Screen.height;
            }
            else
            {
                curentSize.x = m_baseWidget.Area.width;
                curentSize.y = m_baseWidget.Area.height;
            }


            scale.x = curentSize.x / baseSize.x;
            scale.y = curentSize.y / baseSize.y;
            m_baseWidget.SetScale(scale);
        };
    }
}
