/*
 * Scales the object along a curve each frame and destroys it once the later of the two curves'
 * last keys has passed.
 */
using System.Collections.Generic;
using UnityEngine;

public class CScaleAndDie : MonoBehaviour {

	public AnimationCurve m_scaleCurve;
	public AnimationCurve m_alphaCurve;
	public List<Material> m_materials;

    public Vector3 m_weights = Vector3.one;

	private float m_animTime;
	private float m_accTime;

	void Start () {
		// The lifetime is the largest key time across both curves; e.g. curves ending at 1.5 and
		// 2.0 give 2.0 seconds.
		m_animTime = 0;
		for (int i = 0; i < m_scaleCurve.keys.Length; i++) {
			if (m_animTime < m_scaleCurve.keys[i].time) {
				m_animTime = m_scaleCurve.keys[i].time;
			}
		}
		for (int i = 0; i < m_alphaCurve.keys.Length; i++) {
			if (m_animTime < m_alphaCurve.keys[i].time) {
				m_animTime = m_alphaCurve.keys[i].time;
			}
		}
	}
	
	void Update () {
		m_accTime += Time.deltaTime;
		if (m_accTime > m_animTime) {
			CEnterExitAreaInteract enerEx = GetComponent<CEnterExitAreaInteract>();
			if (enerEx)
				enerEx.OnMyDestroy(EEvents.BARREL_WAKE_UP, null);
			Destroy(gameObject);
            return;
		}
		float scale = m_scaleCurve.Evaluate(m_accTime);
        // Each axis is the curve value times its own weight.
        transform.localScale = (m_weights * scale);
	}
}
