/*
 * Switches the widget's background base texture between m_selectedBkg and m_unselectedBkg on its
 * own selection and unselection events. Events sent by other widgets are ignored.
 */
using UnityEngine;

public class CChangeBkgOnSelection: CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (públicas/internas)
    public Texture2D m_selectedBkg;
    public Texture2D m_unselectedBkg;
    #endregion

    // Use this for initialization
    public void Start() {
        // The listener is added in Start, so events before then change nothing.
        Widget.AddEventListener(this);
    }

    public void CSelectedWidgetEvent(CSelectedWidgetEvent e) {
        if (e.GetSender() != Widget) {
            return;
        }

        Widget.m_backgroud.m_base = m_selectedBkg;
    }

    public void CUnselectedWidgetEvent(CUnselectedWidgetEvent e) {
        if (e.GetSender() != Widget) {
            return;
        }

        Widget.m_backgroud.m_base = m_unselectedBkg;
    }
}
