/*
 * Activates every widget in m_references when the base class enters its selected state, meaning
 * selected or under the mouse. It deactivates them all when it returns to the initial state.
 */
using System.Collections.Generic;

/// <summary>
/// Activa las referencias cuando el CWidget es seleccionado.
/// </summary>
public class CActiveReferenceOnSelection: CBaseSelectionAndMouseOverComponent {
    #region Atributos/Propiedades (públicas/internas)
    public List<CWidget> m_references;
    #endregion

    #region Métodos (protegidos/internos)
    protected override void SelectedState() {
        foreach (CWidget widget in m_references) {
            widget.Activate();
        }
    }

    protected override void InitialState() {
        foreach (CWidget widget in m_references) {
            widget.Deactivate();
        }

    }
    #endregion
}
