/*
 * Holds an inspector-set list of enemy wrappers and returns it as is.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMEnemyBalance : CCriticalComponent
{
    public List<CDMEnemyWrapper> m_enemyInfo;

    public List<CDMEnemyWrapper> GetEnemyInfo()
    {
        return m_enemyInfo;
    }
}
