/*
 * Berserk casts the commander to CTreantActor and calls its GoBerserk.
 */
using UnityEngine;

public class CDMTreantBossRoom : CCriticalComponent, IRoomBerserk {
	
	public void GoBerserk(CActor commander) {
		((CTreantActor)commander).GoBerserk();
	}
	
}
