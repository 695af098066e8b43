/*
 * Basic gnoll that may replace itself with a commander prefab when it starts. The owning peer
 * checks CanSpawn, the number of gnolls counted by the DM module, and a random roll. Promotion
 * increments the commander COUNT before instantiating, so gnolls that start afterwards already see
 * a commander.
 */
using UnityEngine;

public class CGnollEnemyActor : CEnemyActor 
{
    public GameObject m_commander;
    public int m_gnollsNecessaryToPromoteCommander = 5;
    /// <summary>
    /// At the default of 1.0 the roll always passes, because Random.value is at most 1.
    /// </summary>
    public float m_commanderChance = 1.0f;


    protected override void Start()
    {
        base.Start();
        CDMMain dm = CDMMain.GetDMModule<CDMMain>();
        if (CNetwork.IsMine(gameObject) 
            && CGnollCommanderEnemyActor.CanSpawn
            && dm.GetActorCount(typeof(CGnollEnemyActor)) > m_gnollsNecessaryToPromoteCommander
            && Random.value <= m_commanderChance)
        {
            PromoteToCommander();
        }
    }

    protected override void Awake()
    {
        base.Awake();
        CRangedAttack2 rat = GetComponent<CRangedAttack2>();
        if (rat)
        {
            rat.Reset();
        }
    }

    private void PromoteToCommander()
    {
        if (CNetwork.IsMine(gameObject))
        {
            CGnollCommanderEnemyActor.COUNT++;
            CNetwork.Instantiate(m_commander, transform.position, transform.rotation);
            
            CNetwork.Destroy(gameObject);
        }
    }

    protected override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        CMeleeAttack a = GetComponent<CMeleeAttack>();
        if (a)
        {
            a.m_range *= 1.5f;
            a.SetCooldown(0.0f);
        }
    }

    public override bool IsBasicEnemy()
    {
        return true;
    }
}
