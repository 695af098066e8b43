/*
 * Each frame sets the material's three detail glow strengths from animation curves sampled at the
 * current game time, without scrolling or fading.
 */
using UnityEngine;

public class CPerfectGlowMaterialController : MonoBehaviour {
    public AnimationCurve m_detailGlowRamp1;
    public AnimationCurve m_detailGlowRamp2;
    public AnimationCurve m_detailGlowRamp3;

  void Update() {
     float time = Time.time;
        renderer.material.SetFloat("_DetailGlowStrength1", m_detailGlowRamp1.Evaluate(time));
        renderer.material.SetFloat("_DetailGlowStrength2", m_detailGlowRamp2.Evaluate(time));
        renderer.material.SetFloat("_DetailGlowStrength3", m_detailGlowRamp3.Evaluate(time));
    }
}
