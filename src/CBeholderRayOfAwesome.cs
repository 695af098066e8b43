/*
 * Channels a timed ray from this creature to an actor carrying CBeholderActor, making that actor
 * invincible while the ray lasts. Use picks the target and starts the ray. The owner's Update
 * counts m_actualValue down from m_duration, narrowing the ray. At zero, or on Interrupt, the ray
 * is released and an m_cooldown-second cooldown begins. Showing and hiding go to every peer
 * through the buffered SetEnable RPC, while the status is added and removed through calls to the
 * owner.
 */
using UnityEngine;

public class CBeholderRayOfAwesome : CBaseBrainTool
{
    public CTargetScaleInterpolate m_rayMesh;
    public GameObject m_ballOfAwesome;
    [HideInInspector]
    public float m_actualValue;
    /// <summary>
    /// Channel length, in the same seconds that Update subtracts through Time.deltaTime; it is also
    /// the divisor for the ray width.
    /// </summary>
    public float m_duration = 50;
    public float m_maxWidth = 2;

    public float m_cooldown = 10; 

    private bool m_isOnCourse = false;
    private bool m_onCooldown;

    private CTargetScaleInterpolate m_ray;
    private CActor m_target;
    private CBaseStatus m_invStatus;

    /// <summary>
    /// The ray mesh is cloned once, parented here and hidden together with the ball until SetEnable
    /// shows them; dying interrupts a running cast.
    /// </summary>
    public void Awake()
    {
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        m_ray = ((GameObject)GameObject.Instantiate(m_rayMesh.gameObject, transform.position, Quaternion.identity)).GetComponent<CTargetScaleInterpolate>();
        m_ray.transform.parent = transform;
        m_ray.gameObject.SetActiveRecursively(false);
        m_ballOfAwesome.SetActiveRecursively(false);
    }

    public void Update()
    {
        // The countdown runs only where this component is owned locally.
        if (!CNetwork.IsMine(this))
        {
            return;
        }

        if (IsOnCourse())
        {
            m_actualValue -= Time.deltaTime;
            SubSetRayWidth();
            if (m_actualValue <= 0)
            {
                m_isOnCourse = false;
                StartCooldown();
                ReleaseRay();
            }
        }
    }

    private void StartCooldown()
    {
        m_onCooldown = true;
        CallAsync(m_cooldown, () => m_onCooldown = false);
    }

    private void SubSetRayWidth()
    {
        Vector3 temp = m_ray.transform.localScale;
        // Width shrinks linearly with the time left: with m_duration 50 and m_maxWidth 2, 25
        // seconds remaining gives an x scale of 1.
        temp.x = Mathf.Lerp(0, m_maxWidth, m_actualValue / m_duration);
        m_ray.transform.localScale = temp;
    }

    public override void Use()
    {
        if (!CanUse())
        {
            return;
        }

        Actor.TriggerEvent(EEvents.MAGE_RAY_OF_AWESOME_RELEASE, this);
        m_isOnCourse = true;
        Actor.TriggerEvent(EEvents.MAGE_RAY_OF_AWESOME_BEGIN, this);
        // Read again after the BEGIN event, so a handler that ends the cast during that event
        // skips the target search.
        if (m_isOnCourse)
        {
            m_target = FindTarget();
            if (m_target)
            {
                StartRay();
            }
        }
    }

    public override void Interrupt()
    {
        if (!IsOnCourse())
        {
            return;
        }

        m_isOnCourse = false;
        StartCooldown();
        ReleaseRay();
    }

    public override bool IsOnCourse()
    {
        return m_isOnCourse;
    }

    public override bool CanUse()
    {
        // A cast needs an existing target, no cast in progress and no active cooldown.
        CActor target = FindTarget();
        if (target == null)
        {
            return false;
        }
        return !IsOnCourse() && !m_onCooldown;
    }

    private void OnDeath(EEvents id, object data)
    {
        Interrupt();
    }

    private void StartRay()
    {
        m_actualValue = m_duration;
        CNetwork.Call("SetEnable", this, RPCMode.AllBuffered, true, m_target.transform);
        CNetwork.CallToOwner("SetStatus", this, m_target);
    }

    private void ReleaseRay()
    {
        // The END event fires even when no target was set, before the early return.
        Actor.TriggerEvent(EEvents.MAGE_RAY_OF_AWESOME_END, this);
        if (m_target == null)
        {
            return;
        }
        CNetwork.Call("SetEnable", this, RPCMode.AllBuffered, false, m_target.transform);
        CNetwork.CallToOwner("RemoveStatus", this, m_target);
        m_target = null;
    }

    private CActor FindTarget()
    {
        // Returns the first collider in the party system's enemy list that has a CBeholderActor,
        // or null when none has one.
        Collider[] enemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();
        foreach(var enemy in enemies)
        {
            CActor target = enemy.GetComponent<CBeholderActor>();
            if(target)
            {
                return target;
            }
        }
        return null;
    }

    [CriticalRPC]
    protected void SetStatus(CActor p_target)
    {
        // The returned status is stored so RemoveStatus can take off exactly this one and leave
        // other statuses alone.
        m_invStatus = p_target.AddStatus(new CStatusInvincible(p_target, 999, true));
    }

    [CriticalRPC]
    protected void RemoveStatus(CActor p_target)
    {
        if (m_invStatus != null)
        {
            p_target.RemoveThisStatusOnly(m_invStatus);
            m_invStatus = null;
        }
    }

    [CriticalRPC]
    public void SetEnable(bool p_enable, Transform p_target)
    {
        if (p_enable)
        {
            m_ray.RPC_SetTargets(m_ballOfAwesome.transform, p_target);
        }
        m_ballOfAwesome.SetActiveRecursively(p_enable);
        m_ray.gameObject.SetActiveRecursively(p_enable);
    }
}
