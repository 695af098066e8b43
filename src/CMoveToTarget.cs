/*
 * Moves toward a fixed point or a game object. Every client is started through a buffered network
 * call and runs the motion locally. In direct mode it slides along the line to the target. In
 * vectorial mode it moves along its facing and turns toward the target at up to m_turningSpeed
 * degrees per second. Reaching the target triggers ReachTarget, which interacts with an object
 * target and clears all target state. Speed grows by m_accel per second while moving.
 */
using UnityEngine;

public class CMoveToTarget : CActorComponent {

    public float m_speed = 5f;
    public float m_accel = 0.1f;
    public float m_turningSpeed = 10f;
    public bool m_destroyOnTarget = false;
    public bool m_isVectorial = false;

    private GameObject m_goTarget;
    private Vector3 m_posTarget;
    private bool m_isMoving = false;
    private bool m_hasTargetToGo = false;
    private bool m_pathEnd = false;

    void Update()
    {
        if (m_hasTargetToGo && m_isMoving)
        {
            // If the object target has vanished mid-flight, the mover destroys itself. m_isMoving
            // is cleared so the rest of this frame does nothing.
            if (m_goTarget == null)
            {
                CNetwork.Destroy(gameObject);
                m_isMoving = false;
            }
        }

       
        if (m_isMoving)
        {
            if (m_isVectorial)
                transform.position += transform.forward * Time.deltaTime * m_speed;
            else
                transform.position += GetDirectionVector() * Time.deltaTime * m_speed;

            if (m_hasTargetToGo)
            {
                // The arrival radius is the largest lossy scale axis. Example: a scale of (1, 2,
                // 1) arrives within 2 units.
                if (Vector3.Distance(transform.position, m_goTarget.transform.position) <= Mathf.Max(transform.lossyScale.x, transform.lossyScale.y, transform.lossyScale.z))
                    ReachTarget();
            }
            else 
            {
               
                if (Vector3.Distance(transform.position, m_posTarget) <= Mathf.Max(transform.lossyScale.x, transform.lossyScale.y, transform.lossyScale.z))
                    ReachTarget();
            }

          
            if (m_isVectorial)
            {
                Vector3 newForward = Vector3.RotateTowards(transform.forward, GetDirectionVector(), m_turningSpeed * Time.deltaTime * Mathf.Deg2Rad, 0);
                // Zeroing y keeps vectorial turning horizontal.
                newForward.y = 0;
                transform.forward = newForward;
            }

            m_speed += m_accel * Time.deltaTime;
        }
    }

    void ReachTarget()
    {
        if (m_hasTargetToGo)
        {
            // Only object targets get an interaction, and only if a CInteractOnTarget is present.
            CInteractOnTarget interact = GetComponent<CInteractOnTarget>();
            if (interact)
                interact.Interact(m_goTarget.GetComponent<CActor>());
        }

        // Destroy is requested, but the state below is still cleared on this frame.
        if (m_destroyOnTarget)
            CNetwork.Destroy(gameObject);

        m_pathEnd = true;
        m_isMoving = false;
        m_hasTargetToGo = false;
        m_goTarget = null;
        m_posTarget = Vector3.zero;
    }

    Vector3 GetDirectionVector()
    {
        if (m_hasTargetToGo)
            return (m_goTarget.collider.bounds.center - transform.position).normalized;
        else
            return (m_posTarget - transform.position).normalized;
    }

    public bool IsMoving()
    {
        return m_isMoving;
    }

    public void MoveTo(Vector3 target)
    {
        // AllBuffered sends the call to every client, including ones that join later.
        CNetwork.Call("_MoveToVector", this, RPCMode.AllBuffered, target);
    }

    [CriticalRPC]
    protected void _MoveToVector(Vector3 target)
    {
        m_posTarget = target;
        // Setting a point target drops any object target.
        m_hasTargetToGo = false;
        m_goTarget = null;
        m_pathEnd = false;
        m_isMoving = true;
    }

    public void MoveTo(GameObject target)
    {
        CNetwork.Call("_MoveToGameObject", this, RPCMode.AllBuffered, target);
    }

    [CriticalRPC]
    protected void _MoveToGameObject(GameObject target)
    {
        m_goTarget = target;
        m_hasTargetToGo = true;
        m_isMoving = true;
        m_pathEnd = false;
    }

    public GameObject GetTarget()
    {
        return m_goTarget;
    }
}
