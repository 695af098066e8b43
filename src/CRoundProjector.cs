/*
 * Each Update hides the whole object when m_radius is not positive. Otherwise it moves to the
 * floor point under m_followGo and raises the projector so its cone covers m_radius. With no floor
 * point, or walls between the floor point and a point 100 units above the followed object, it
 * turns the block color, follows only horizontally and reports blocked.
 */
using UnityEngine;

public class CRoundProjector : CCriticalComponent {

    public Projector m_projector;

    public GameObject m_followGo;


    public float m_radius;

    public Color m_okColor = Color.cyan;
    public Color m_blockColor = Color.red;

    private bool m_isBlocked;

    void Update() {
        if (!m_projector || !m_followGo)
            return;

        if (m_radius <= 0.0f) {
            gameObject.SetActiveRecursively(false);
            return;
        } else {
            if (!gameObject.active) {
                gameObject.SetActiveRecursively(true);
            }
        }

        Vector3 newTargetPosition = CUnityUtils.ProjectOnFloor(m_followGo.transform.position);
        bool blocked = CUnityUtils.WallsBetween(m_followGo.transform.position + Vector3.up * 100, newTargetPosition);

        if (newTargetPosition == Vector3.zero || blocked) {
            // The projector is outside the arena.
            m_projector.material.color = m_blockColor;
            // Zeroing y moves it only horizontally, keeping its current height.
            Vector3 ofset = (m_followGo.transform.position - transform.position);
            ofset.y = 0;

            transform.position += ofset;
            m_isBlocked = true;

        } else {
            // Project the radius.
            m_projector.material.color = m_okColor;
            m_isBlocked = false;
            transform.position = newTargetPosition;
            m_projector.transform.localPosition = Vector3.zero;
            // The height that makes the cone reach the radius is r / tan(fov/2); a 90° field of
            // view and radius 5 give 5 units.
            m_projector.transform.localPosition += transform.up *  ( m_radius / Mathf.Tan( m_projector.fieldOfView * Mathf.PI/180.0f/2) );
        }
    }

    public void Activate( GameObject go ) {
        m_followGo = go;
        // With no positive radius the object stays hidden, and Update would hide it anyway.
        if (m_radius > 0.0f) {
            gameObject.SetActiveRecursively(true);
        }
    }

    public void Deactivate() {
        m_followGo = null;
        gameObject.SetActiveRecursively(false);
    }

    public bool IsBlocked() {
        return m_isBlocked;
    }
}
