/*
 * Gnoll commander enemy whose static state limits how many commanders exist. CanSpawn requires
 * that no commander is alive and that the cooldown since the last commander died has passed. Awake
 * sets the cooldown to a huge value, so the timing test fails while a commander lives. The
 * zero-life callback restores the per-instance cooldown, records the time of death and decrements
 * COUNT.
 */
using UnityEngine;

public class CGnollCommanderEnemyActor : CEnemyActor
{
    public float m_commanderSpawnCooldown = 10.0f;
    static float m_lastCommander;
    static int m_COUNT;
    static float m_spawnCooldown = 10.0f;

    public static int COUNT
    {
        get { return m_COUNT; }
        set { m_COUNT = value; }
    }

    public static bool CanSpawn
    {
        get
        {
            // For example, with a cooldown of 10 and the last death at 30, spawning is allowed
            // once Time.time is greater than 40.
            return COUNT == 0 &&
                   Time.time - m_spawnCooldown > m_lastCommander;
        }
    }

    public void Awake()
    {
        m_spawnCooldown = 1e18f;
        base.Awake();
        CRangedAttack2 rat = GetComponent<CRangedAttack2>();
        if (rat)
        {
            rat.Reset();
        }

        RegisterCallback(EEvents.ON_ZERO_LIFE, 
            delegate(EEvents id, object data)
                             {
                                 m_spawnCooldown = m_commanderSpawnCooldown;
                                 m_lastCommander = Time.time;
                                 COUNT--;
                             });
    }

    protected override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        CMeleeAttack meleeAttack = GetComponent<CMeleeAttack>();
        if (meleeAttack)
        {
            meleeAttack.m_range *= 1.5f;
            meleeAttack.SetCooldown(0.0f);
        }
    }

    public override bool IsBasicEnemy()
    {
        return true;
    }
}
