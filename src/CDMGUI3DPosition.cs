/*
 * Places this object at a fixed viewport position of the camera found in its parents, keeping the
 * depth it had at Awake, and can turn it to face that camera. Without a parent camera the
 * component disables itself. With m_redraw on, the position is recomputed every frame, so it
 * follows screen size changes.
 */
using UnityEngine;

public class CDMGUI3DPosition : MonoBehaviour {
    public bool m_redraw = false;
    public bool m_changeFacing = false;

    public EHorizontalAlign m_align;
    public Vector3 m_viewportPos;    
    Camera m_camera;
		
	void Awake () {
		
		m_camera = CUnityUtils.GetComponentInParents<Camera>(gameObject);

		if(m_camera == null)
        {
			Debug.Log("Could not find a suitable camera. Disabling component.");
			enabled = false;
			return;
		}

		// Depth is the distance along the camera's forward axis, so ViewportToWorldPoint keeps the
		// object in the same plane.
		m_viewportPos.z = Vector3.Dot(m_camera.transform.forward, transform.position - m_camera.transform.position);

        RefreshPosition();
	}
    void Update()
    {
        if (m_redraw)
        {
            RefreshPosition();
        }
    }

    void RefreshPosition()
    {
		float l_offset = 0;

		// Left alignment, or any other value, keeps an offset of 0.
		if(m_align == EHorizontalAlign.Center)
        {
			l_offset = 0.5f;
		}
		else if(m_align == EHorizontalAlign.Right)
        {
			l_offset = 1;
		}

        // x is measured in screen heights from the anchor. Example: 1920×1080, centered, x = 0.2
        // gives 0.5 + 0.2 × 1080/1920 = 0.6125.
        Vector3 l_screenPos = new Vector3(l_offset + m_viewportPos.x * Screen.height / Screen.width, m_viewportPos.y, m_viewportPos.z);
		transform.position = m_camera.ViewportToWorldPoint(l_screenPos);
		
        if(m_changeFacing)
        {
            // The object's forward axis points from it toward the camera, using the camera's up to
            // fix the roll.
            Vector3 forward = (m_camera.transform.position - transform.position).normalized;	    
		    transform.rotation = Quaternion.LookRotation(forward, m_camera.transform.up);
        }
    }
}
