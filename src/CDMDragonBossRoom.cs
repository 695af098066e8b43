/*
 * On berserk, a buffered RPC to all clients activates the whole fire-area hierarchy.
 */
using UnityEngine;

public class CDMDragonBossRoom : CCriticalComponent, IRoomBerserk {
	public GameObject m_fireAreas;

	public void GoBerserk(CActor commander) {
		CNetwork.Call("RPCActivateArea", this, RPCMode.AllBuffered);
	}

	[CriticalRPC]
	protected void RPCActivateArea() {
		m_fireAreas.SetActiveRecursively(true);
	}

}
