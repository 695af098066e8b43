/*
 * Keeps the settings for one light and, on each UpdateLight call, applies them to a Light it
 * creates on first use under the given transform; CModelViewer calls it every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CModelLightDefinition
{
	public Vector3 m_rotation = new Vector3(30, 180, 0);
	public Vector3 m_position = new Vector3();
	public Color m_color = Color.white;
	public float m_intensity = 0.5f;
	public float m_range = 100;
	public LightType m_type = LightType.Directional;

	GameObject m_lightGO;
    Light m_light;
	public Light Light { get { return m_light; } set { m_light = value; } }

	public GameObject LightGO
	{
		get { return m_lightGO; }
	}
    
    public void UpdateLight(Transform baseTransform)
    {
        if (m_light == null)
        {
			m_lightGO = new GameObject("ModelLight", new Type[] { typeof(Light) });
			m_lightGO.transform.parent = baseTransform;
			m_light = m_lightGO.GetComponent<Light>();
        }

        // Rotation and position are offsets added to the base in world space, so m_position is not
        // rotated with the base.
        m_light.transform.rotation = Quaternion.Euler(baseTransform.rotation.eulerAngles + m_rotation);
        m_light.color = m_color;
        m_light.intensity = m_intensity;
        m_light.type = m_type;
        m_light.range = m_range;
        m_light.transform.position = baseTransform.position + m_position;
    }
}
