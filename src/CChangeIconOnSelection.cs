/*
 * Records the icon's code in Awake and switches between it and the same code with "_HL" appended
 * on selection and unselection.
 */
using UnityEngine;

/// <summary>
/// Change icon image code when the widget is (un)selected.
/// </summary>
public class CChangeIconOnSelection: CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (públicas/internas)
    public CIcon m_icon;
    #endregion

    #region Atributos/Propiedades (protegidas/privadas)
    private string m_normalIcon;
    private string m_selectedIcon;
    #endregion

    #region Métodos (protegidos/internos)
    private void Awake() {
        m_normalIcon = m_icon.IconCode.ToString();
        // Example: the code "star" gives "star_HL". Both names are fixed in Awake, so a later
        // IconCode change is overwritten by the next selection event.
        m_selectedIcon = m_normalIcon + "_HL";
        Widget.OnSelection += () => {
            m_icon.IconCode = m_selectedIcon;
        };

        Widget.OnUnselection += () => {
            m_icon.IconCode = m_normalIcon;
        };
    }
    #endregion
}
