using UnityEngine;

/// <summary>
/// Esta clase proporciona el obtener componentes de tipo T, para miniclases.
/// </summary>
public class CBaseWidgetComponent<T>: CCriticalComponent where T : CWidget {
    #region Atributos/Propiedades (protegidas/privadas)
    private T m_attachedWidget;
    #endregion

    #region Atributos/Propiedades (públicas/internas)
    /// <summary>
    /// Propiedad que retorna el CWidget adjudicado a este script.
    /// </summary>
    public T Widget {
        get {
            // The component is looked up lazily and then cached; if none exists the lookup repeats
            // on every access.
            if (m_attachedWidget == null) {
                m_attachedWidget = GetComponent<T>();

            }

            return m_attachedWidget;
        }
    }
    #endregion
}
