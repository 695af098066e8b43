/*
 * Runs only on the server: other instances end at once. Shows feedback effects at each spawn
 * point, replaces them with walls after m_timeToSpawn seconds, then checks once a second until
 * three or more occupants are inside, unlocks an achievement and destroys itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
public class CTreantWallSpawner : CCriticalComponent
{
    public GameObject m_wallPrefab;
    public GameObject m_wallSummonFeedbackPrefab;
    public float m_timeToSpawn;
    public GameObject[] m_spawnPoints;
    public float m_lifePercEnchance = 0;

    private List<GameObject> m_feedbackEffects = new List<GameObject>();

    private IEnumerator Start()
    {
        if (!CNetwork.IsServer())
        {
            yield break;
        }
        foreach (GameObject wsp in m_spawnPoints)
        {
            GameObject go = CNetwork.Instantiate(m_wallSummonFeedbackPrefab, wsp.transform.position, wsp.transform.rotation) as GameObject;
            m_feedbackEffects.Add(go);
        }
		yield return new WaitForSeconds(m_timeToSpawn);
        foreach (GameObject fbe in m_feedbackEffects)
        {
            CNetwork.Destroy(fbe);
        }
		foreach (GameObject wsp in m_spawnPoints)
		{
			GameObject go = CNetwork.Instantiate(m_wallPrefab, wsp.transform.position, wsp.transform.rotation) as GameObject;
			CGPLife life = go.GetComponent<CGPLife>();
			if(life && m_lifePercEnchance > 0)
			{
				// Passes a share of max life to ChangeMaxLife: 0.5 with 200 max life gives 100.
				// The int cast truncates fractions.
				life.ChangeMaxLife((int)(m_lifePercEnchance * life.GetMaxLife()));
			}
		}
        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            CInsideColliderCheck icc = GetComponent<CInsideColliderCheck>();
            // The lookup runs on every tick. The spawner is destroyed only after three or more
            // occupants are seen.
            if (icc && icc.GetWhowsInside().Count >= 3)
            {
                CAchievement.GetAchievement(EAchievements.K_CROWDED_CONTROL).Unlock(true);
                break;
            }
        }
        CNetwork.Destroy(gameObject);
    }
}
