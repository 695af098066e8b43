/*
 * Switches a group of door objects between open (deactivated, Default layer) and closed (active,
 * on an obstacle layer chosen by m_isSolid). Each switch invokes the registered toggle delegates.
 * Start applies the initial state. The NetworkView stream sends m_opened from the writer, and the
 * reader calls Open or Close only when its state differs.
 */
using UnityEngine;

[RequireComponent (typeof (NetworkView))]
public class CDoor : CCriticalComponent {

	public GameObject[] m_doors;
	public bool m_startClosed = true;
	public bool m_isSolid;

	private bool m_opened;
	/// <summary>
	/// Starts as an empty delegate, so invoking it never needs a null check.
	/// </summary>
	private OnDoorToogle m_doorToogleDelegate = delegate(bool val) {
		// nothing here
	};

	void Start () {
		if(m_startClosed)
			Close();
		else
			Open();

	}
		
	public void Open () {
		m_startClosed = false;
		foreach(GameObject m_door in m_doors){
			if(!m_door) continue;

			m_door.SetActiveRecursively(false);
			m_door.gameObject.layer = LayerMask.NameToLayer("Default");
		}

		m_opened = true;
		this.m_doorToogleDelegate(true);
	}

	public void Close() {
		foreach (GameObject m_door in m_doors) {
			if(!m_door) continue;

			m_door.SetActiveRecursively(true);

			if (!this.m_isSolid) {

				m_door.gameObject.layer = LayerMask.NameToLayer("DoorObstacles");
			}
			else {
				m_door.gameObject.layer = LayerMask.NameToLayer("BlockingObstacle");
			}
		}

		m_opened = false;
		this.m_doorToogleDelegate(false);
	}

	public void RegisterDoorToggleDelegate(OnDoorToogle open) {
		this.m_doorToogleDelegate += open;
	}
		
	public bool IsOpen() {
		return m_opened;
	}

	private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {

		bool open = this.m_opened;
		if(stream.isWriting) {
			stream.Serialize(ref open);
		}else {
			stream.Serialize(ref open);

			// Switching only on a change keeps the delegates from firing on every received update.
			if(!IsOpen() && open) {
				Open();
			}else if (IsOpen() && !open) {
				Close();
			}
		}
	}

}
