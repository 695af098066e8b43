/*
 * Each frame, passes the meter shader the world positions of the base and top objects and the fill
 * fraction, so the material's fill runs between those two points. The fill colour is set
 * separately on demand.
 */
using UnityEngine;

public class CEvilMeterController : MonoBehaviour {

    public GameObject m_top;
    public GameObject m_base;
    public float m_percent;

	// Update is called once per frame
	void Update () {
        Material material = renderer.material;
        material.SetVector("_BasePoint", m_base.transform.position);
        material.SetVector("_TopPoint", m_top.transform.position);
        material.SetFloat("_Percent", m_percent);
	}

    public void SetFillingColor(Color p_color) {
        renderer.material.SetColor("_FullColor", p_color);
    }
}
