/*
 * Draws a two-point LineRenderer beam each frame. It runs from m_from to m_to or, when forward
 * firing (forced if m_to is unset), along m_from's forward until a physics hit or the maximum
 * length. Each line material's texture is then tiled by the beam length and scrolled over time.
 */
using UnityEngine;

public class CLaserBeam : MonoBehaviour {

    public Transform m_from;
    public Transform m_to;
    public bool m_forwardFiring;
    public float m_maxRayLength = 30f;
    public LayerMask m_hitMask;
    public float[] m_textureScale = new float[]{1};
    public float[] m_raySpeed = new float[]{1};
    LineRenderer m_lineRenderer;

   void Awake () {
       m_lineRenderer = gameObject.GetComponent<LineRenderer>();

       if (m_from == null) m_from = transform;
       if (m_to == null) m_forwardFiring = true;
    }

    void OnEnable()
    {
        m_lineRenderer.SetVertexCount(0);
        m_lineRenderer.SetVertexCount(2);
    }

    void Update() {
        Cast();
    }

    void Cast () {
        float rayLength = m_maxRayLength;

        m_lineRenderer.SetPosition(0, m_from.position);

        if (m_forwardFiring) {
            RaycastHit hit;
            Vector3 direction = m_from.forward;

            // The ray starts one unit ahead of the origin, so adding 1 to the hit distance puts
            // the end on the hit point; e.g. a hit 4 units along the ray gives a 5-unit beam.
            if (Physics.Raycast (m_from.position + direction, direction, out hit, m_maxRayLength)) {
                rayLength = hit.distance + 1;
            }
            m_lineRenderer.SetPosition(1, m_from.position + rayLength * direction);
        } else {
            m_lineRenderer.SetPosition(1, m_to.position);
        }

        // m_textureScale and m_raySpeed are indexed per material, so each needs at least as many
        // entries as the line has materials.
        for(int i = 0; i <  m_lineRenderer.materials.Length; i++ )
        {
           Material mat = m_lineRenderer.materials[i];
           mat.SetTextureScale("_MainTex", new Vector2(rayLength / m_textureScale[i], 1));
           mat.SetTextureOffset("_MainTex", new Vector2(-Time.time * m_raySpeed[i], 0));
        }
    }
}
