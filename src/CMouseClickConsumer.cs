using UnityEngine;

/// <summary>
/// Consume el clic del ratón para que no sea tratado por otros en eventos posteriores.
/// </summary>
public class CMouseClickConsumer: CBaseWidgetComponent<CWidget> {
    #region Métodos
    private void Start() {
        Widget.AddEventListener(this);
    }

    /// <summary>
    /// Skips only clicks sent by this widget, so later handlers do not receive them.
    /// </summary>
    protected void CMouseClickEvent(CMouseClickEvent ev) {
        if(ev.GetSender() == Widget) {
            ev.Skip();
        }
    }
    #endregion
}
