/*
 * Places a widget on screen over a world point each update, scales it by camera distance and sets
 * its draw priority from that distance. InnerUpdate projects the point and stores the centre, the
 * scale and the priority. UpdatePriority and CalculateAreas then apply them, anchoring the
 * widget's area on the centre.
 */
using UnityEngine;

public class CFloatingHud : CWidget {

    #region members

    public Vector2 m_center = new Vector2();

    public float m_maxPriority = 1.0f;
    public float m_minPriority = 0.0f;
    private float m_priorityCalc = 0.0f;
    public float m_distancePriorityMod = 0.0f;
    public float m_maxDistance = 1000.0f;

    private float m_distance;

    public AnimationCurve m_scaleDistance = AnimationCurve.Linear(0.0f, 1.0f, 1.0f, 1.0f);

    public bool m_floatOnTransform = true;
    public Vector3 m_offsetPosition = new Vector3();
    public Vector2 m_anchorPosition = new Vector2(0.5f, 0.5f);

    #endregion members

    #region methods

    public void SetCenter(Vector2 center)
    {
        m_center = center;
    }

    public override void InnerUpdate ()
    {
        if (!m_floatOnTransform)
            return;

        if (Camera.mainCamera != null)
        {
            Camera cam = Camera.mainCamera;

            Vector3 charPos = transform.position + m_offsetPosition;

            m_distance = Vector3.Distance(charPos, cam.transform.position);
            m_scaleModifier.x = m_scaleModifier.y = m_scaleDistance.Evaluate(m_distance);

            Vector2 screenPos = cam.WorldToScreenPoint(charPos);
            // WorldToScreenPoint measures y from the bottom of the screen, while the GUI area uses
            // a top-left origin, so y is flipped.
            screenPos.y = Screen.height - screenPos.y;
            SetCenter(screenPos);

            if( m_maxDistance != 0 )
                m_priorityCalc = Mathf.Lerp(m_minPriority, m_maxPriority, m_distance / m_maxDistance) + m_distancePriorityMod;
            else
                m_priorityCalc = m_maxPriority + m_distancePriorityMod;
        }
    }

    public override void UpdatePriority()
    {
        PriorityFloat = m_priorityCalc;
    }

    public override void CalculateAreas()
    {
        // Anchor (0.5, 0.5) centres the area; width 100 at centre x 400 starts at 350.
        m_area.x = m_center.x - m_area.width * m_anchorPosition.x;
        m_area.y = m_center.y - m_area.height * m_anchorPosition.y;
        CalculateOffset( ref m_area );
        base.CalculateAreas();
    }

	public override void DebugDrawMe()
	{
		GUI.Box( new Rect( m_center.x - 10, m_center.y - 10, 20, 20 ), name );
	}

    #endregion methods
}
