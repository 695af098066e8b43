/*
 * On each dragon ultra wave event, drives the material's _GlowStrength along m_glowRamp, measured
 * from the event time and updated once per frame. It stops once past the ramp's last key time. The
 * callback registered in Awake is removed in OnDestroy.
 */
using System.Collections;
using UnityEngine;

public class CGlowFlorUltra : MonoBehaviour {
    public AnimationCurve m_glowRamp;
    public bool m_randomStart;

    void Awake() {
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.DRAGON_ULTRA_WAVE, Do);
    }

    void OnDestroy() {
        CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.DRAGON_ULTRA_WAVE, Do);
    }

    void Do(EGameEvent id, params object[] data) {
        StartCoroutine(ReallyDo(Time.time));
    }

    IEnumerator ReallyDo(float startTime) {
        while(true) {
            var dt = Time.time - startTime;
            renderer.material.SetFloat("_GlowStrength", m_glowRamp.Evaluate(dt));

            if(dt > m_glowRamp[m_glowRamp.length-1].time) {
                break;
            }

            yield return null;
        }
    }
}
