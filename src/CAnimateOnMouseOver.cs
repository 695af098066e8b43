/*
 * Scales the widget, or every widget found under each tag in m_tags, while the base class is in
 * its selected state. The widgets in m_widgetsToSelect are selected alongside it. The Grow and
 * Shrink coroutines move a shared progress m_time between 0 and 1 and sample
 * m_onSelectionScaleModifier into m_scaleModifier. The BeforeUpdateScale callbacks registered in
 * Start multiply that value into each target's scale.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Añade la respuesta de animar, cuando el ratón está encima. Se añade al CWidget que será el primero de animar.
/// Configurar un widget tag para poder cargar a los obejtos que se verán afectados por la animación.
/// </summary>
public class CAnimateOnMouseOver: CBaseSelectionAndMouseOverComponent {
    #region Atributos/Propiedades (públicas/internas)
    public List<string> m_tags = new List<string>();
    #endregion

    #region Atributos/Propiedades (privadas)
    private float m_time;
    private float m_scaleModifier = 1;
    public AnimationCurve m_onSelectionScaleModifier = AnimationCurve.EaseInOut(0, 1, 1, 1.2f);

    public float m_animationSpeed = 15f;

    public List<CWidget> m_widgetsToSelect = new List<CWidget>();
    #endregion

    protected override void InitialState() {
        // The opposite coroutine is stopped first so only one of them writes m_time at a time.
        StopCoroutine("Grow");
        StartCoroutine("Shrink");
        // Desseleccionar widgets.
        foreach(CWidget widget in m_widgetsToSelect) {
            // Only widgets that report being selected are unselected. The selected path below
            // calls DummySelect on every widget without a check.
            if(widget.IsSelected) {
                widget.Unselect();
            }
        }
    }

    protected override void SelectedState() {
        StopCoroutine("Shrink");
        StartCoroutine("Grow");
        foreach(CWidget widget in m_widgetsToSelect) {
            widget.DummySelect();
        }
    }

    protected void Start() {
        if(m_tags.Count > 0) {
            foreach(string tag in m_tags) {
                // The callbacks read the m_scaleModifier field at each scale update, so coroutine
                // changes show on the next update.
                this.Widget.ExecuteOnTagged(tag, (CWidget w) => {
                    w.BeforeUpdateScale += () => {
                        w.m_localScaleModifier.x *= m_scaleModifier;
                        w.m_localScaleModifier.y *= m_scaleModifier;
                    };
                });
            }
        } else {
            Widget.BeforeUpdateScale += () => {
                Widget.m_localScaleModifier.x *= m_scaleModifier;
                Widget.m_localScaleModifier.y *= m_scaleModifier;
            };
        }
    }

    private System.Collections.IEnumerator Grow() {
        while(m_time < 1.0f) {
            // Example: speed 15 with a delta of 0.02 gives steps of 0.3, so m_time goes 0.3, 0.6,
            // 0.9, 1.0 and stops. The default curve then yields 1.2.
            m_time = Mathf.Clamp01(m_time + m_animationSpeed * CCriticalTime.RealDeltaTime);
            m_scaleModifier = m_onSelectionScaleModifier.Evaluate(m_time);

            yield return null;
        }
    }

    private System.Collections.IEnumerator Shrink() {
        while(m_time > 0.0f) {
            // Shrink starts from the current m_time, so an interrupted grow reverses from where it
            // stopped.
            m_time = Mathf.Clamp01(m_time - m_animationSpeed * CCriticalTime.RealDeltaTime);
            m_scaleModifier = m_onSelectionScaleModifier.Evaluate(m_time);

            yield return null;
        }

    }
}
