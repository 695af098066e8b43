/*
 * Animates the attached widget's scale and offset on selection and unselection. The OnSelection
 * and OnUnselection handlers from Awake restart fixed 0.1-second timers. Update advances the
 * running timers by real delta time and rebuilds private scale and offset modifiers from the X and
 * Y curves. The widget's BeforeUpdateScale and BeforeUpdateOffset callbacks multiply and add these
 * into its own modifiers. After a timer ends, the last sampled values stay applied, which keeps
 * the selected scale held.
 */
using UnityEngine;

/// <summary>
/// Este componente se atribuye a CWidget y le aplica una animación basada en el evento 
/// de selección y deselección.
/// </summary>
public class CAnimateOnSelection : CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (protegidas/privadas)
    private float m_selectionAccTime = 0;
    private float m_unselectionAccTime = 0;
    private bool m_selectionAnim = false;
    private bool m_unselectionAnim = false;
    #endregion

    #region Atributos/Propiedades (públicas/internas)
    public AnimationCurve m_onSelectionScaleModifierX = AnimationCurve.EaseInOut(0, 1, 0.1f, 1.2f);
    public AnimationCurve m_onSelectionScaleModifierY = AnimationCurve.EaseInOut(0, 1, 0.1f, 1.2f);
    public AnimationCurve m_onUnselectionScaleModifierX = AnimationCurve.EaseInOut(0, 1.2f, 0.1f, 1);
    public AnimationCurve m_onUnselectionScaleModifierY = AnimationCurve.EaseInOut(0, 1.2f, 0.1f, 1);

    public AnimationCurve m_onSelectionPositionModifierX = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
    public AnimationCurve m_onSelectionPositionModifierY = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
    public AnimationCurve m_onUnselectionPositionModifierX = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
    public AnimationCurve m_onUnselectionPositionModifierY = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);

    private Vector2 m_scaleModifier = Vector2.one;
    private Vector2 m_offsetModifier = Vector2.zero;

    /// <summary>
    /// The duration is fixed at 0.1 seconds, matching the default curves' end time. Curve keys past
    /// 0.1 are never reached.
    /// </summary>
    private float TotalSelectionAnimationTime { get { return 0.1f; } }
    private float TotalUnselectionAnimationTime { get { return 0.1f; } }
    #endregion

    #region Métodos (protegidos/internos)
    /// <summary>
    /// Inicializa éste componente.
    /// </summary>
    protected void Awake() {
        // Each selection restarts the selection animation from 0, even if one is already running.
        this.Widget.OnSelection += () => {
            m_selectionAnim = true;
            m_selectionAccTime = 0;
        };

        this.Widget.OnUnselection += () => {
            m_unselectionAnim = true;
            m_unselectionAccTime = 0;
        };

        this.Widget.BeforeUpdateScale += () => {
            Widget.m_localScaleModifier.x *= m_scaleModifier.x;
            Widget.m_localScaleModifier.y *= m_scaleModifier.y;
        };

        this.Widget.BeforeUpdateOffset += () => {
            Widget.m_offsetModifier.x += m_offsetModifier.x;
            Widget.m_offsetModifier.y += m_offsetModifier.y;
        };
    }
    #endregion

    private void Update() {
        // The modifiers are reset to identity only on frames where an animation runs. Otherwise
        // the previous result persists.
        if(m_selectionAnim || m_unselectionAnim) {
            m_scaleModifier.x = m_scaleModifier.y = 1;
            m_offsetModifier.x = m_offsetModifier.y = 0;
        }

        if(m_selectionAnim) {
            m_selectionAccTime += CCriticalTime.RealDeltaTime;
            // Example: with a delta of 0.016, the accumulated time runs 0.016 … 0.096, then 0.112
            // > 0.1. It is clamped to 0.1 on the seventh frame, and the animation stops after this
            // sample.
            if(m_selectionAccTime > TotalSelectionAnimationTime) {
                m_selectionAccTime = TotalSelectionAnimationTime;
                m_selectionAnim = false;
            }

            // With the defaults, the selection scale ends at 1.2 and stays there. The unselection
            // curve later brings it from 1.2 back to 1.
            m_scaleModifier.x *= m_onSelectionScaleModifierX.Evaluate(m_selectionAccTime);
            m_scaleModifier.y *= m_onSelectionScaleModifierY.Evaluate(m_selectionAccTime);

            m_offsetModifier.x += m_onSelectionPositionModifierX.Evaluate(m_selectionAccTime);
            m_offsetModifier.y += m_onSelectionPositionModifierY.Evaluate(m_selectionAccTime);
        }

        // If both animations are running on the same frame, the two curves' scales multiply and
        // their offsets add.
        if(m_unselectionAnim) {
            m_unselectionAccTime += CCriticalTime.RealDeltaTime;
            if(m_unselectionAccTime > TotalUnselectionAnimationTime) {
                m_unselectionAccTime = TotalUnselectionAnimationTime;
                m_unselectionAnim = false;
            }

            m_scaleModifier.x *= m_onUnselectionScaleModifierX.Evaluate(m_unselectionAccTime);
            m_scaleModifier.y *= m_onUnselectionScaleModifierY.Evaluate(m_unselectionAccTime);

            m_offsetModifier.x += m_onUnselectionPositionModifierX.Evaluate(m_unselectionAccTime);
            m_offsetModifier.y += m_onUnselectionPositionModifierY.Evaluate(m_unselectionAccTime);
        }
    }
}
