/*
 * Berserk network-instantiates the fence prefab at the fence locator's position.
 */
using UnityEngine;

public class CDMMinocowBossRoom : CCriticalComponent, IRoomBerserk {
	public GameObject m_fence;
	public Transform m_fenceLocators;
	
	public void GoBerserk(CActor commander) {
		CNetwork.Instantiate(m_fence, m_fenceLocators.position, Quaternion.identity);
	}

}
