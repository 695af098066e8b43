using UnityEngine;

public class CDMHippoBossRoom : CCriticalComponent, IRoomBerserk {

	public void GoBerserk(CActor commander) {
		// Does nothing when the commander has no CHippoBerserkMode.
		CHippoBerserkMode component = commander.GetComponent<CHippoBerserkMode>();
		if(component != null) {
			component.Activate();
		}
	}

}
