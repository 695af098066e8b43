/*
 * Applies each entry of m_changes in order, setting that prefab's squad spawn weight and, in some
 * cases, its global creep max.
 */
using UnityEngine;

public class CChangeSquadPercentagesEvent : CDesignChanger
{
	public CSquadPercentInfo[] m_changes;
	override protected void Apply(GameObject caller)
	{
		for (int change = 0; change < m_changes.Length; ++ change)
		{
			SetEnemySquadSpawnWeight(m_changes[change].m_prefab, m_changes[change].m_newCost);
			// -1 means the cap stays unchanged; any other value, including 0, is passed on.
			if (m_changes[change].m_newMax != -1)
				SetGlobalCreepMax(m_changes[change].m_prefab, m_changes[change].m_newMax);
		}
	}
}
