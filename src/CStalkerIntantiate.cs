/*
 * Only the network owner spawns m_prefab here, then calls SetSpawnBrothers(false) on its
 * CStalkerEnemyActor.
 */
using UnityEngine;

public class CStalkerIntantiate : CCriticalComponent
{

	public GameObject m_prefab;

	void Start()
	{
		if (!CNetwork.IsMine(this))
			return;
		var summon = (GameObject)CNetwork.Instantiate(m_prefab, transform.position, transform.rotation);
		summon.GetComponent<CStalkerEnemyActor>().SetSpawnBrothers(false);
	}

}
