using UnityEngine;

/// <summary>
/// Esta clase ayuda a definir ambos estados de selección iniciales a través de las propiedades OnSelect divididas por los eventos
/// Selected y Unselected.
/// </summary>
public abstract class CBaseSelectionAndMouseOverComponent : CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (públicas/internas)
    /// <summary>
    /// When true, hover and selection leave the widget in its initial state unless the widget is
    /// selectable.
    /// </summary>
    public bool m_onlyOnSelectable;
    #endregion

    #region Atributos/Propiedades (protegidas/privadas)
    private bool m_over;
    private bool m_selected;
    /// <summary>
    /// Starts true so the first TryInitialState in Awake does nothing, and InitialState first runs
    /// after a hover or selection has ended.
    /// </summary>
    private bool m_initialState = true;
    #endregion

    #region Métodos (públicos/internos)
    /// <summary>
    /// Inicializa este componente.
    /// </summary>
    protected virtual void Awake() {
        // Registers this component for widget events; each handler ignores events sent by other
        // widgets.
        Widget.AddEventListener(this);
        TryInitialState();
    }

    public void CMouseInEvent(CMouseInEvent e) {
        if (e.GetSender() != Widget) {
            return;
        }

        m_over = true;
        TrySelectedState();
    }

    public void CMouseOutEvent(CMouseOutEvent e) {
        if (e.GetSender() != Widget) {
            return;
        }

        m_over = false;
        TryInitialState();
    }

    public void CSelectedWidgetEvent(CSelectedWidgetEvent e) {
        if (e.GetSender() != Widget) {
            return;
        }

        m_selected = true;
        TrySelectedState();
    }

    public void CUnselectedWidgetEvent(CUnselectedWidgetEvent e) {
        if (e.GetSender() != Widget) {
            return;
        }

        m_selected = false;
        TryInitialState();
    }
    #endregion

    #region Métodos (privados/internos/protegidos)
    /// <summary>
    /// Comprueba si se puede aplicar el estado inicial.
    /// </summary>
    private void TryInitialState() {
        // Returns to the initial state only when the widget is neither hovered nor selected, so
        // leaving the mouse over a selected widget keeps it highlighted.
        if (!m_initialState && !m_selected && !m_over) {
            m_initialState = true;
            InitialState();
        }

    }

    /// <summary>
    /// Comprueba si se puede aplicar el estado de selección.
    /// </summary>
    private void TrySelectedState() {
        // m_initialState keeps SelectedState from running twice when hover and selection overlap.
        if (m_initialState && (Widget.m_isSelectable || !m_onlyOnSelectable) && 
            (m_selected || m_over)) {
            m_initialState = false;
            SelectedState();
        }
    }

    /// <summary>
    /// Estado cuando está el CWidget seleccionado.
    /// </summary>
    protected abstract void SelectedState();

    /// <summary>
    /// Estado cuando está el CWidget no seleccionado.
    /// </summary>
    protected abstract void InitialState();
    #endregion
}
