/*
 * Berserk network-instantiates one confusion-area prefab at each locator, so the number of
 * locators sets how many areas appear.
 */
using UnityEngine;

public class CDMMindFlayerBossRoom : CCriticalComponent, IRoomBerserk {
	public GameObject m_mindFlayerConfusionAreaPrefab;
	public Transform[] m_confusionAreaLocators;
	
	public void GoBerserk(CActor commander) {
		for(int i = 0; i < m_confusionAreaLocators.Length; i++) {
			CNetwork.Instantiate(m_mindFlayerConfusionAreaPrefab, m_confusionAreaLocators[i].position, Quaternion.identity);
		}
	}
	
}
