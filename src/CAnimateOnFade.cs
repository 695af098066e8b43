/*
 * Animates the attached widget's scale and offset from its fade events. The OnFadeIn and OnFadeOut
 * handlers registered in Awake restart a timer with the fade's total time. Update advances each
 * running timer by real delta time, samples the curves and rebuilds private scale and offset
 * modifiers. The widget's BeforeUpdateScale and BeforeUpdateOffset callbacks then multiply the
 * scale and add the offset into the widget's own modifiers. The last sampled values therefore stay
 * applied after an animation ends, until the next fade.
 */
using UnityEngine;

/// <summary>
/// Este componente se atribuye a CWidget y le aplica una animación basada en el evento del
/// fading.
/// </summary>
public class CAnimateOnFade : CBaseWidgetComponent<CWidget> {
	#region Atributos/Propiedades (protegidas/privadas)
	private float m_fadeInAccTime = 0;
	private float m_fadeOutAccTime = 0;
	private bool m_fadeInAnim = false;
	private bool m_fadeOutAnim = false;
	private float m_totalFadeInTime = 0;
	private float m_totalFadeOutTime = 0;
	private bool m_showing = false;
	private bool m_lastDebugFade = false;
	#endregion

	#region Atributos/Propiedades (públicas/internas)
	public AnimationCurve m_fadeInAnimPosX = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeInAnimPosY = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeInAnimScale = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeInAnimScaleX = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeInAnimScaleY = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeOutAnimPosX = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeOutAnimPosY = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeOutAnimScale = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeOutAnimScaleX = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeOutAnimScaleY = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	private Vector2 m_scaleModifier = Vector2.one;
	private Vector2 m_offsetModifier = Vector2.zero;
	public bool m_debugFade;
	public float m_debugfadeTime;

	/// <summary>
	/// The curves are sampled in seconds of fade, and the timer is capped at this total, which
	/// comes from the fade event and not from the curve length.
	/// </summary>
	private float TotalFadeInAnimationTime { get { return m_totalFadeInTime; } }
	private float TotalFadeOutAnimationTime { get { return m_totalFadeOutTime; } }
    #endregion

    #region Métodos (protegidos/internos)
    /// <summary>
    /// Inicializa este componente.
    /// </summary>
    protected void Awake() {
		m_showing = this.Widget.m_isActive;
		m_lastDebugFade = m_debugFade;
		// A new fade-in restarts its timer from 0, even while a previous fade-in or a fade-out is
		// still running.
		this.Widget.OnFadeIn += (float totalTime) => {
			m_fadeInAnim = true;
			m_fadeInAccTime = 0;
			m_showing = true;
			m_totalFadeInTime = totalTime;
		};
		
		this.Widget.OnFadeOut += (float totalTime) => {
			m_fadeOutAnim = true;
			m_fadeOutAccTime = 0;
			m_showing = false;
			m_totalFadeOutTime = totalTime;
		};
		
		// Until the first fade, the modifiers are identity (scale 1, offset 0), so the widget is
		// left unchanged.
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
		#region Debug
		// Debug toggle: changing m_debugFade in the inspector fires a fade of m_debugfadeTime.
		// Only a change of the flag fires a fade, so fades started elsewhere are left as they are.
		if(m_lastDebugFade != m_debugFade) {
			if(m_debugFade) {
				this.Widget.FadeIn(m_debugfadeTime);
			} else {
				this.Widget.FadeOut(m_debugfadeTime);
			}
			m_showing = m_debugFade;
			m_lastDebugFade = m_debugFade;
		}
		#endregion

		// The modifiers are reset only while an animation runs. When both animations overlap,
		// their scales multiply and their offsets add on top of this identity.
		if(m_fadeInAnim || m_fadeOutAnim) {
			m_scaleModifier.x = m_scaleModifier.y = 1;
			m_offsetModifier.x = m_offsetModifier.y = 0;
		}

		#region FadeIn
		if(m_fadeInAnim) {
			m_fadeInAccTime += CCriticalTime.RealDeltaTime;
			// Clamped so the last frame samples the curve end exactly. With a 0.5 total, 0.48 +
			// 0.05 = 0.53 becomes 0.5 and the animation stops after this sample. A total of 0
			// stops on the first frame after sampling time 0.
			if(m_fadeInAccTime > TotalFadeInAnimationTime) {
				m_fadeInAccTime = TotalFadeInAnimationTime;
				m_fadeInAnim = false;
			}

			// The effective per-axis scale is the uniform curve times the axis curve. With the
			// default curves, both are 1, so the product is 1.
			float scale = m_fadeInAnimScale.Evaluate(m_fadeInAccTime);
			m_scaleModifier.x *= scale * m_fadeInAnimScaleX.Evaluate(m_fadeInAccTime);
			m_scaleModifier.y *= scale * m_fadeInAnimScaleY.Evaluate(m_fadeInAccTime);

			m_offsetModifier.x += m_fadeInAnimPosX.Evaluate(m_fadeInAccTime);
			m_offsetModifier.y += m_fadeInAnimPosY.Evaluate(m_fadeInAccTime);
		}
		#endregion

		#region Fade out
		if(m_fadeOutAnim) {
			m_fadeOutAccTime += CCriticalTime.RealDeltaTime;
			// Same clamp as the fade-in: the final frame samples the curve end, then the fade-out
			// animation stops.
			if(m_fadeOutAccTime > TotalFadeOutAnimationTime) {
				m_fadeOutAccTime = TotalFadeOutAnimationTime;
				m_fadeOutAnim = false;
			}

			float scale = m_fadeOutAnimScale.Evaluate(m_fadeOutAccTime);
			m_scaleModifier.x *= scale * m_fadeOutAnimScaleX.Evaluate(m_fadeOutAccTime);
			m_scaleModifier.y *= scale * m_fadeOutAnimScaleY.Evaluate(m_fadeOutAccTime);

			m_offsetModifier.x += m_fadeOutAnimPosX.Evaluate(m_fadeOutAccTime);
			m_offsetModifier.y += m_fadeOutAnimPosY.Evaluate(m_fadeOutAccTime);
		}
		#endregion
	}
}
