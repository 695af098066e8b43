/*
 * Sets the background's desired color to m_newBackgroundColor on mouse-in. On mouse-out it
 * restores the color captured in Awake.
 */
using UnityEngine;

/// <summary>
/// Bakcground color when mouse is over.
/// </summary>
public class CHighlightOnMouseOver: CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (protegidas/privadas)
    private Color m_savedBackgroundColor;
    #endregion

    #region Atributos/Propiedades (públicas/internas)
    public Color m_newBackgroundColor;
    #endregion

    #region Métodos (protegidos/internos)
    private void Awake() {
        // The color is captured once here, so any change made elsewhere before mouse-out is
        // replaced by this saved value.
        m_savedBackgroundColor = Widget.m_backgroud.m_desiredColor;
        Widget.AddEventListener(this);
    }

    /// <summary>
    /// The sender is not checked, so every CMouseInEvent delivered to this listener applies the
    /// color.
    /// </summary>
    public void CMouseInEvent(CMouseInEvent e) {
        Widget.m_backgroud.m_desiredColor = m_newBackgroundColor;
    }

    public void CMouseOutEvent(CMouseOutEvent e) {
        Widget.m_backgroud.m_desiredColor = m_savedBackgroundColor;
    }
    #endregion
}
