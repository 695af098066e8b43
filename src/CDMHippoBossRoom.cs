/*
 * Berserk activates the commander's CHippoBerserkMode, if it has one.
 */
using UnityEngine;

public class CDMHippoBossRoom : CCriticalComponent, IRoomBerserk {

	public void GoBerserk(CActor commander) {
		CHippoBerserkMode berserkMode = commander.GetComponent<CHippoBerserkMode>();
		if(berserkMode != null) {
			berserkMode.Activate();
		}
	}

}
