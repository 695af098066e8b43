using System.Collections.Generic;
using UnityEngine;

public class CReviveInteractOnCollision : CInteractionMode
{
    protected List<CActor> m_alreadyHitted = new List<CActor>();
    protected int m_totalHits = 0;       //The number of times we managed to hit something

    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (!enabled)
            return;

        // The layer and ignore filters run before the ownership check, so non-owners return here
        // too.
        if (!CUnityUtils.CompatibleLayer(col.gameObject.layer, m_interactLayers)
            || m_ignoredObjects.Contains(col.gameObject))
            return;

        if (!CNetwork.IsMine(this)) return;
        CActor l_target = col.GetComponent<CActor>();
        if (!l_target|| m_alreadyHitted.Contains(l_target))
            return;
        // A negative m_maxHits means unlimited revives.
        if (m_maxHits <= -1 || m_totalHits < m_maxHits)
        {
            // Revive se tiver alvo    	
            if (l_target is CEnemyActor && !l_target.IsSpecialEnemy() && l_target.IsDead())
            {
                //Destroi o inimigo atual, e cria um novo inimigo do mesmo tipo.
                CDMEnemyWrapper l_newEnemyWrapper = CDMMain.GetDMModule<CDMMain>().GetCreepByType(l_target.GetType());
                if (l_newEnemyWrapper != null)
                {
                    CNetwork.Instantiate(l_newEnemyWrapper.m_prefab, l_target.transform.position, Quaternion.identity);
                    CNetwork.Destroy(l_target.gameObject);
                    m_totalHits++;
                }

            }
        }
        // A negative m_maxHits never reaches a last hit, since revives are unlimited.
        bool l_lastHit = m_maxHits > -1 && (m_totalHits >= m_maxHits) && m_destroyOnFinish;
        if ( l_lastHit )
        {
            if ( EventEngine ) EventEngine.TriggerEvent( EEvents.INTERACTION_LAST_HIT, col );
            CNetwork.Destroy(gameObject);
            // Deactivating right away stops further triggers before the network destroy completes.
            gameObject.SetActiveRecursively( false );
        }
    }
}
