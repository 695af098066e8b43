/*
 * Melee enemy that starts asleep with attacking, casting, moving, turning and walking locked.
 * Start records how many barrels lie within 6 units. It wakes when that count drops, when it takes
 * damage, or when a push reaches it. Waking raises an event, shows the weapon, and unlocks the
 * rules after m_wakeUpEndFrame.
 */
using UnityEngine;

public class CMeleeBarrelActor : CEnemyActor
{

    public bool m_sleeping = true;
    public GameObject m_weapon;
    public int m_wakeUpEndFrame = 12;

    private IRulesSemaphore m_sem;

    private int m_barrelCount;

    protected override void Start()
    {
        base.Start();
        m_sem = GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, ERules.MOVE, ERules.TURN, ERules.WALK });
        m_sem.Lock();

        // Uses the same radius as BarrelCount, so the baseline and later counts compare like for
        // like: a baseline of 4 followed by one barrel gone gives 3 < 4, and the enemy wakes.
        Collider[] cols = Physics.OverlapSphere(transform.position, 6.0f);

        foreach (Collider col in cols)
        {
            if (col.GetComponent<CBarrelActor>() ||
                col.GetComponent<CMeleeBarrelActor>())
            {
                m_barrelCount++;
            }
        }

        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AVENGER_BARREL_BORN);
    }

    void Update()
    {
        // The physics query runs every frame, but only while the enemy is asleep.
        if (m_sleeping &&
            BarrelCount() < m_barrelCount)
        {
            WakeUp();
        }
    }

    public override void TakeDamage(int damage, bool useArmor)
    {
        if (m_sleeping)
        {
            WakeUp();
        }
        base.TakeDamage(damage, useArmor);
    }

    public override EExecuteReturn FilterExecute(CBaseCmd command)
    {
        // A push on a sleeping barrel wakes it and returns STOP instead of the base filter result.
        if (command is CPushCmd && m_sleeping)
        {
            WakeUp();
            return EExecuteReturn.STOP;
        }

        return base.FilterExecute(command);
    }

    public void WakeUp()
    {
        TriggerEvent(EEvents.BARREL_WAKE_UP);
        m_sleeping = false;
        if (m_weapon)
        {
            m_weapon.active = true;
        }

        CallAsync(m_wakeUpEndFrame,
        () =>
            {
                m_sem.Unlock();
            });
    }

    int BarrelCount()
    {
        int count = 0;
        Collider[] cols = Physics.OverlapSphere(transform.position, 6.0f);

        foreach (Collider col in cols)
        {
            if (col.GetComponent<CBarrelActor>() ||
                col.GetComponent<CMeleeBarrelActor>())
            {
                count++;
            }
        }

        return count;
    }

    public bool IsSlepping()
    {
        return m_sleeping;
    }

    public override bool IsBasicEnemy()
    {
        return false;
    }
}
