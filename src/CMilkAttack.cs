/*
 * Super skill that spawns a milk area over the network at m_rangeDistance in front of the caster.
 * OnBegin locks walking, rolling, turning, casting and attacking, and OnUse turns the caster to
 * the mouse. OnDeploy creates the area and makes its clocked collision interactors ignore the
 * caster. It also sets the area's position as the origin and the caster as the source of every
 * command holder in it. OnEnd and OnInterrupt send the end event and release the lock.
 */
using UnityEngine;
using ActorMouseHelper;

public class CMilkAttack : CClockedBrainTool, IRangedTool
{
    public GameObject m_milkArea;
    public float m_rangeDistance;
    public bool m_debugGizmos;
    public Color m_gizmosColor = Color.blue;

    private IRulesSemaphore m_semaphore;

    public void Start()
    {
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ROLL, ERules.TURN, ERules.CAST, ERules.ATTACK });
    }

    protected override void OnBegin()
    {
        Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
        m_semaphore.Lock();
    }

    protected override void OnUse()
    {
        this.InstantTurnToMouse();
    }

    protected override void OnDeploy()
    {
        Actor.TriggerEvent(EEvents.ON_DEPLOY_SUPER_SKILL, this);

        // The area spawns at the caster's rotation, m_rangeDistance units along its forward
        // direction.
        GameObject milk = (GameObject)CNetwork.Instantiate(m_milkArea, transform.position + transform.forward * m_rangeDistance, transform.rotation);
        
        var interactors = milk.GetComponentsInChildren<CClockedCollisionInteract>();
        foreach(var i in interactors)
        {
            // The caster's own object is excluded from every interactor of the spawned area.
            i.AddIgnoredObject(gameObject);
        }

        var cmds = milk.GetComponentsInChildren<CCommandHolder>();
        foreach(var c in cmds)
        {
            // Commands from the area take the area's centre as their origin, while the caster is
            // recorded as their source.
            c.SetCommandOrigin(milk.transform.position);
            c.SetCommandSource(Actor);
        }
    }

    void OnDrawGizmos()
    {
        if (m_debugGizmos)
        {
            Gizmos.color = m_gizmosColor;
            // In debug mode this draws an X of two diagonals centred on the spawn point. Each arm
            // reaches cos 45°, about 0.707, along forward and right, so each half diagonal is 1
            // unit long.
            Gizmos.DrawLine(transform.position + transform.forward * m_rangeDistance + transform.forward * Mathf.Cos(45 * Mathf.Deg2Rad) - transform.right * Mathf.Cos(45 * Mathf.Deg2Rad),
                transform.position + transform.forward * m_rangeDistance - transform.forward * Mathf.Cos(45 * Mathf.Deg2Rad) + transform.right * Mathf.Cos(45 * Mathf.Deg2Rad));

            Gizmos.DrawLine(transform.position + transform.forward * m_rangeDistance - transform.forward * Mathf.Cos(45 * Mathf.Deg2Rad) - transform.right * Mathf.Cos(45 * Mathf.Deg2Rad),
                transform.position + transform.forward * m_rangeDistance + transform.forward * Mathf.Cos(45 * Mathf.Deg2Rad) + transform.right * Mathf.Cos(45 * Mathf.Deg2Rad));
        }
    }

    protected override void OnEnd()
    {
        Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
        m_semaphore.Unlock();
    }

    protected override void OnInterrupt()
    {
        Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
        Reset();
        m_semaphore.Unlock();
    }

    /// <summary>
    /// The spawn distance is reported as this tool's range.
    /// </summary>
    public float GetRange()
    {
        return m_rangeDistance;
    }

    public override bool CanUse()
    {
        // The CAST rule must hold as well as the inherited check.
        return base.CanUse() && Actor.CanAnd(ERules.CAST);
    }
}
