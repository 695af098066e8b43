/*
 * Pad-activated wall moving between a base and a deploy transform. Activate enables the wall
 * collider and raises the wall at m_upSpeed. Deactivate, only while raising, lowers it at
 * m_downSpeed; when it arrives, the state turns idle and the collider is disabled. m_lastDistance
 * is the distance to the current goal, so a step is taken only when it brings the wall closer.
 */
using UnityEngine;

//Activate this thing to trigger something

public class CRiseWalls : CCriticalComponent, IPadActivatedSystem {
    private enum EStates {
        IDLE, WORKING_UP, WORKING_DOWN,
    }

    public GameObject m_wall;
    public Transform m_baseTransform;
    public Transform m_deployTransform;
    public float m_upSpeed;
    public float m_downSpeed;
    private EStates m_state;


    private float m_lastDistance;

    // Use this for initialization
    void Start () {
        m_wall.transform.position = m_baseTransform.position;
        m_lastDistance = Vector3.Distance(m_wall.transform.position, m_deployTransform.position);
	}
	
	// Update is called once per frame
	void Update () {
        switch(m_state) {
            case EStates.IDLE:
            break;
            case EStates.WORKING_UP:
            float now = Vector3.Distance(m_wall.transform.position + (m_deployTransform.position - m_baseTransform.position).normalized
                * Time.deltaTime * m_upSpeed, m_deployTransform.position);
            // A step that would end farther away is skipped. With 0.3 left and a 0.5 step, the
            // wall moves to 0.2 past the goal; the next step would give 0.7, so it stops there.
            // The state stays WORKING_UP, which Deactivate requires.
            if(now < m_lastDistance) {
                m_wall.transform.position += (m_deployTransform.position - m_baseTransform.position).normalized * Time.deltaTime * m_upSpeed;
                m_lastDistance = now;
            }
            break;
            case EStates.WORKING_DOWN:
            now = Vector3.Distance(m_wall.transform.position + (m_baseTransform.position - m_deployTransform.position).normalized
                * Time.deltaTime * m_downSpeed, m_baseTransform.position);
            if(now < m_lastDistance) {
                m_wall.transform.position += (m_baseTransform.position - m_deployTransform.position).normalized
                    * Time.deltaTime * m_downSpeed;
                m_lastDistance = now;
            }
            else {
                m_state = EStates.IDLE;
                m_wall.collider.enabled = false;
            }            
            break;
        }
	}

    public void Activate() {
        m_state = EStates.WORKING_UP;
        m_wall.collider.enabled = true;
        m_lastDistance = Vector3.Distance(m_wall.transform.position, m_deployTransform.position);
    }

    public void Deactivate() {
        if(m_state == EStates.WORKING_UP) {
            m_state = EStates.WORKING_DOWN;
            m_lastDistance = Vector3.Distance(m_wall.transform.position, m_baseTransform.position);
        }
    }
}
