using UnityEngine;

/// <summary>
/// Cambiar la imigen del background (m_backgroud.m_base) según la selección o mouseover del CWidget.
/// </summary>
public class CChangeBkgOnInteraction: CBaseSelectionAndMouseOverComponent {
    #region Atributos/Propiedades (públicas/internas)
    public Texture2D m_selectedBkg;
    public Texture2D m_unselectedBkg;
    /// <summary>
    /// The textures apply to widgets carrying this tag, found through the owning widget.
    /// </summary>
    public string m_tag;
    #endregion

    #region Métodos (privados/internos/protegidos)
    protected override void InitialState() {
        Widget.ExecuteOnTagged(m_tag, (CWidget w) => {
            // Sets the base texture on the widget background; a null texture is assigned as given.
            w.m_backgroud.m_base = m_unselectedBkg;
        });
    }

    protected override void SelectedState() {
        Widget.ExecuteOnTagged(m_tag, (CWidget w) => {
            w.m_backgroud.m_base = m_selectedBkg;
        });
    }
    #endregion
}
