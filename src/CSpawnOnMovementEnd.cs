/*
 * Splits a moving object into a fan of projectiles once its straight-line movement has gone far
 * enough: Create hooks the movement's progress callback, fires an end-of-throw event, and on the
 * server spawns projectiles that carry on with the remaining distance and, if a command holder is
 * set, a copied command.
 */
using UnityEngine;

public class CSpawnOnMovementEnd : CCriticalComponent {

	public GameObject m_object;
	public GameObject m_commandHolder;
	public bool m_reverse;

	private CStraightLineMovement m_mov;

	public float m_angleRange = Mathf.PI/2;
	public int m_projectiles = 3;
	public float m_splitDistance = 3;

	// Use this for initialization
	void Start () {
		m_mov = GetComponent<CStraightLineMovement>();
		m_mov.m_movementProgress += Create;
	}

	bool Create(float distance, Transform t){
		// Nothing happens until the travelled distance reaches m_splitDistance.
		if (m_splitDistance > distance) {
			return false;
		}
		CBaseEventEngine evt = GetComponent<CBaseEventEngine>();
		if(evt)
			evt.TriggerEvent(EEvents.END_OBJECT_THROW);	
		if(CNetwork.IsServer()){
			CCommandHolder commandHolder = GetComponent<CCommandHolder>();
			for(int i=0;i<m_projectiles;i++){
				Vector3 rot = m_reverse ? -t.rotation.eulerAngles : t.rotation.eulerAngles;
				// Headings spread evenly across m_angleRange, centred on the current yaw; e.g. 3
				// projectiles over PI/2 give offsets of -45, 0 and +45 degrees, while a single
				// projectile keeps the yaw unchanged.
				Quaternion newRot = (m_projectiles>1)?
					Quaternion.Euler(rot.x, rot.y+(i*m_angleRange/(m_projectiles-1)-m_angleRange/2)*Mathf.Rad2Deg, rot.z)
						: Quaternion.Euler(rot.x, rot.y, rot.z);
				GameObject newGo = (GameObject)CNetwork.Instantiate(m_object, t.position, newRot);
				CStraightLineMovement mov = newGo.GetComponent<CStraightLineMovement>();
				// Each child inherits the parent's speed and only the distance this object had
				// left to travel.
				mov.SetSpeedAndDistance(m_mov.m_speed, m_mov.m_distance-distance);
				if(m_commandHolder != null){
					CBaseCmd command = m_commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(commandHolder.m_commandSource);
					command.m_critical = commandHolder.GetCommand().m_critical;
					newGo.GetComponent<CCommandHolder>().SetCommand(command);
					newGo.GetComponent<CCommandHolder>().SetCommandSource(commandHolder.m_commandSource);
				}
			}
		}
		return true;
	}
}
