/*
 * Before each scale update, multiplies the widget's scale modifier by the 2D factor times the
 * uniform factor: (1,2) with 0.5 scales x by 0.5 and y by 1.
 */
using UnityEngine;

public class CWidgetScaleModifer : CBaseWidgetComponent<CWidget>
{
    public Vector2 m_scaleModifier2d = Vector2.one;
    public float m_scaleModifier = 1f;

    protected void Awake()
    {
        Widget.BeforeUpdateScale += () =>
            {
                Widget.m_scaleModifier.x *= m_scaleModifier2d.x * m_scaleModifier;
                Widget.m_scaleModifier.y *= m_scaleModifier2d.y * m_scaleModifier;
            };
    }
}
