/*
 * Pushes the actor back along a direction. It interrupts any roll and other actions, turns the
 * actor to face against the push, and locks most actions. After timed delays it applies a push
 * status and later releases the lock. The collider is raised for the whole knockback unless a wall
 * is close behind.
 */
using UnityEngine;

public class CGPKnockback : CActorComponent
{
    private Vector3 m_direction;
    private bool m_knockback;
    public int m_knockbackStartFrame;
    public int m_knockbackEndFrame;
    public float m_pushPower;
    public float m_pushFricition;
    private IRulesSemaphore m_semaphore;

    private void Start()
    {
        m_semaphore = Actor.GetRules().GetSemaphore(ERules.ATTACK, ERules.CAST, ERules.TURN, ERules.WALK, ERules.ROLL, ERules.GRAB, ERules.RIDE, ERules.INTERACT);
    }

    public void Knockback(Vector3 dir)
    {
        CRollTool rt = GetComponent<CRollTool>();
        if(rt)
        {
            rt.Interrupt();
        }
        // The actor faces opposite the push, so it moves backward.
        Actor.InstantTurnTo(-dir);
        m_direction = dir;
        Actor.TriggerEvent(EEvents.ON_KNOCKBACK_START);
        Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
        m_semaphore.Lock();
        CharacterController charController = GetComponent<CharacterController>();

        //Has close wall behind?
        float dis = m_pushPower*m_pushPower / (2f*m_pushFricition);
        // dis is how far a body travels when it starts at speed m_pushPower and slows by
        // m_pushFricition per second: v²/(2a). For example, 6 and 3 give 36/6 = 6. The capsule
        // from head height down to the feet is swept backward that far against wall layers.
        Vector3 origin = transform.position + transform.up * charController.height;
        Vector3 end = transform.position;
        bool hasWallCloseBehind = Physics.CapsuleCast(origin, end, charController.radius, -transform.forward, dis, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());

        //If i should raise my collider, if have not close wall
        if(!hasWallCloseBehind)
            Actor.m_motorEngine.RaiseCollider(true);
        m_knockback = true;

        // Frame counts are divided by 24 to get seconds; for example, start frame 12 waits 0.5.
        CallAsync(m_knockbackStartFrame / 24f, delegate
        {
            Actor.AddStatus(new CStatusPush(Actor, 
                m_direction, 
                m_pushPower, 
                m_pushFricition, 
                Actor.GetComponent<CBaseMotorEngine>().m_pushInteractLayer,
                Actor.GetComponent<CBaseMotorEngine>().m_pushStopLayer));
        });

        CallAsync(m_knockbackEndFrame / 24f, delegate
        {
            m_knockback = false;
            m_semaphore.Unlock();
            // hasWallCloseBehind is captured when Knockback runs, so the collider is lowered only
            // when this same call raised it.
            if(!hasWallCloseBehind)
                Actor.m_motorEngine.RaiseCollider(false);
        });
    }

    public bool IsKnockbacked()
    {
        return m_knockback;
    }
}
