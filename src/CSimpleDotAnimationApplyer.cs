using UnityEngine;

/// <summary>
/// Genera una animación de texto con "puntería". 
/// </summary>
public class CSimpleDotAnimationApplyer: CBaseWidgetComponent<CLabel> {
    #region Atributos/Propiedades (públicas/internas)
    public int m_maxDots = 3;
    public float m_speed = 1f;
    #endregion

    #region Métodos
    private void Start() {
        // Replaces the text code once at Start, so later text changes drop the dot animation.
        Widget.TextCode = new CTextDotAnimation(Widget.TextCode.ToString(), m_speed, m_maxDots);
    }
    #endregion
}
