/*
 * Scales child widgets whose m_tag matches an entry in m_tags while the base class is in its
 * selected state. The Grow and Shrink coroutines move m_time between 0 and 1 and sample
 * m_onSelectionScaleModifier into m_scaleModifier. Each matched widget's BeforeUpdateScale
 * callback multiplies that value into its scale.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Change animation to scale in functionality.
/// </summary>
public class CChangeScaleOfOthersOnSelection: CBaseSelectionAndMouseOverComponent {
    #region Atributos/Propiedades (protegidas/privadas)
    private float m_time;
    private float m_scaleModifier = 1;
    public AnimationCurve m_onSelectionScaleModifier = AnimationCurve.EaseInOut(0, 1, 1, 1.2f);

    public float m_animationSpeed = 15f;
    #endregion

    #region Atributos/Propiedades (públicas/internas)
    public List<string> m_tags;
    #endregion

    protected override void InitialState() {
        StopCoroutine("Grow");
        StartCoroutine("Shrink");
    }

    protected override void SelectedState() {
        StopCoroutine("Shrink");
        StartCoroutine("Grow");
    }

    protected override void Awake() {
        // The base Awake runs first and registers this component as an event listener.
        base.Awake();

        // Children are gathered once in Awake, including this object itself, so widgets added
        // later get no callback. A tag listed twice registers two callbacks, and those widgets are
        // scaled twice: 1.2 becomes 1.44.
        CWidget[] widgets = GetComponentsInChildren<CWidget>();
        foreach(string tag in m_tags) {
            foreach(CWidget widget in widgets.Where(w => w.m_tag == tag)) {
                widget.BeforeUpdateScale += () => {
                    widget.m_localScaleModifier.x *= m_scaleModifier;
                    widget.m_localScaleModifier.y *= m_scaleModifier;
                };
            }
        }
    }

    private System.Collections.IEnumerator Grow() {
        while(m_time < 1.0f) {
            // Example: speed 15 with a delta of 0.02 advances m_time by 0.3 per frame, so it
            // reaches 1 on the fourth frame.
            m_time = Mathf.Clamp01(m_time + m_animationSpeed * CCriticalTime.RealDeltaTime);
            m_scaleModifier = m_onSelectionScaleModifier.Evaluate(m_time);

            yield return null;
        }
    }

    private System.Collections.IEnumerator Shrink() {
        while(m_time > 0.0f) {
            m_time = Mathf.Clamp01(m_time - m_animationSpeed * CCriticalTime.RealDeltaTime);
            m_scaleModifier = m_onSelectionScaleModifier.Evaluate(m_time);

            yield return null;
        }
    }
}
