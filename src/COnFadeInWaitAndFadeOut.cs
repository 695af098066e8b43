/// <summary>
/// Subscribes an empty handler to the widget's OnFadeIn event in Awake, so a fade-in triggers no
/// action here.
/// </summary>
public class COnFadeInWaitAndFadeOut: CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (públicas/internas)
    public float m_stayTime = 1.0f;
    public float m_fadeOutTime = 0.2f;
    #endregion

    #region Métodos (protegidos/internos)
    protected void Awake() {
        Widget.OnFadeIn += (float totalTime) => {};
    }
    #endregion
}
