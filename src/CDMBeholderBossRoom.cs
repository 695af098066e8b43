/*
 * Berserk casts the commander to CBeholderActor and calls its GoBerserk.
 */
using UnityEngine;

public class CDMBeholderBossRoom : CCriticalComponent, IRoomBerserk {
	public Transform[] m_beholderSpawnPos;

	public void GoBerserk(CActor commander) {
		((CBeholderActor)commander).GoBerserk();
	}

}
