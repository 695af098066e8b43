/*
 * Chained variant that, when owned locally and created by a spawner, swaps itself for the
 * unchained prefab at the same position and rotation.
 */
using UnityEngine;

public class CGrumbtAtrozChainedActor : CEnemyActor 
{
    public GameObject m_unchained;

    protected override void Awake()
    {
        base.Awake();
        if ( CNetwork.IsMine(gameObject) && m_spawnOrigin == ESpawnOrigin.SPAWNER) 
        {
            CNetwork.Instantiate(m_unchained, transform.position, transform.rotation);
            CNetwork.Destroy(gameObject);
        }
    }

    public override bool IsBasicEnemy()
    {
        return true;
    }
}
