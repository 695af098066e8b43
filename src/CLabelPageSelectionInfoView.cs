using UnityEngine;

/// <summary>
/// Este componente ayuda a representar la información del CPageSelection.
/// </summary>
public class CLabelPageSelectionInfoView : CBaseWidgetComponent<CLabel> {
    #region Atributos/Propiedades (públicas/internas)
    public CPageSelection m_pageSelection;
    #endregion

    #region Métodos (privados/internos)
    private void Update() {
        if(m_pageSelection != null) {
            // CurrentPage is zero-based; page index 0 of 3 shows "<1 / 3".
            Widget.TextCode = "<" + (m_pageSelection.CurrentPage + 1) + " / " + m_pageSelection.TotalPages;
        }
    }
    #endregion
}
