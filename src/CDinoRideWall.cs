using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Saw wall that advances along its forward axis, crushes players pinned against wall geometry and
/// can retreat toward its start position.
/// </summary>
public class CDinoRideWall : CActor
{
	//Game data

	Vector3 m_startPosition;
	Vector3 m_targetPosition;
	/// <summary>
	/// Forward and reverse motion are exclusive; Update checks m_moving first.
	/// </summary>
	bool m_moving=false;
	bool m_reverseMoving = false;

	public float m_moveSpeed=3.5f;
	public float m_killDistance = 4.0f;


	CInteractOnCollison[] m_interacts;
	Renderer[] m_wallRenderes;
	CSawActor[] m_saws;
	CDangerZoneBasicRegister[] m_dangerZones;

	protected override void Awake()
	{
		base.Awake();

		m_startPosition = transform.position;

		m_interacts = GetComponentsInChildren<CInteractOnCollison>();
		m_wallRenderes = GetComponentsInChildren<Renderer>();
		m_saws = GetComponentsInChildren<CSawActor>();
		for (int i = 0; i < m_interacts.Length; i++)
		{
			// Each collision interactor reports hits here so the nearest saw can play its hit
			// animation.
			m_interacts[i].GetComponent<CBaseEventEngine>().RegisterCallback(EEvents.INTERACTION_HIT, new DActorSystemEvent(OnHit));
		}

		m_dangerZones = GetComponentsInChildren<CDangerZoneBasicRegister>();
		// Runs for the object's lifetime so hit lists refresh every 0.5 s and players can be hit
		// again.
		StartCoroutine("ClearHits");
	}

	// Update is called once per frame
	void Update ()
	{
		if (m_moving)
		{
			transform.position = transform.position + (transform.forward*m_moveSpeed*Time.deltaTime);
			KillByPreasure();

			//CheckPoint is update to avoid spawn-traps
			CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(transform.position + transform.forward * 5.0f);
		}else if (m_reverseMoving)
		{
			// Reverse motion stops within 1 unit of either the point 30 units back or the start,
			// so short retreats end at the start.
			transform.position = transform.position - (transform.forward * m_moveSpeed * Time.deltaTime);
			//Check if arrived to target
			if (Vector3.Distance(transform.position, m_targetPosition) < 1 || Vector3.Distance(transform.position, m_startPosition) < 1)
			{
				m_reverseMoving = false;
			}
		}
	}

	//Clear damage zone colliders hit array
	IEnumerator ClearHits()
	{
		while(true)
		{
			for (int i = 0; i < m_interacts.Length; i++)
			{
				m_interacts[i].ClearHitted();
			}
			yield return new WaitForSeconds(0.5f);
		}
	}

	//En punto de impacto en la pared de sierra, animar la sierra correspondiente
	void OnHit(EEvents id, object data)
	{
		// The cast runs before the null check; a non-Collider payload throws here.
		Collider col = (Collider)data;
		if (data == null)
			return;
		// Saws farther than 999 units are never chosen; with no saws nearestSaw stays -1 and nothing plays.
		float dist = 999.0f;
		int nearestSaw = -1;
		for (int i = 0; i < m_saws.Length; i++)
		{
			float d = Vector3.Distance(m_saws[i].transform.position, col.transform.position);
			if (d < dist)
			{
				dist = d;
				nearestSaw = i;
			}
		}
		if (nearestSaw != -1)
		{
			TriggerEvent(EEvents.SAW_WALL_HIT_PLAYER);
			m_saws[nearestSaw].AnimateHit();
		}
	}
	/// <summary>
	/// Kills any player whose projection onto the wall line has wall geometry within 6.5 units
	/// ahead, i.e. a player trapped between saw and wall.
	/// </summary>
	void KillByPreasure()
	{
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		foreach (Collider player in players)
		{
			Vector3 side = player.transform.position - transform.position;
			// Flattened so height differences do not affect the sideways projection.
			side.y = 0;
			//Project player position to wall, we create a right screen-space where to check for colissions with the wall.
			Vector3 projectedPosition = Vector3.Project(side,transform.right);
			//Check if the player is close to the wall
			if(Vector3.Distance(transform.position + projectedPosition,player.transform.position) <= 6.5f)
			{
				Debug.DrawRay((transform.position + projectedPosition), transform.forward * 6.5f, Color.blue, 5.0f);
				if (Physics.Raycast((transform.position + projectedPosition), transform.forward, 6.5f, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()))
				{
					// 10000 damage is meant to be lethal regardless of remaining life.
					player.GetComponent<CActor>().ExternalExecute(new CDamageCmd(this, 10000));
				}
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		//Push players against the wall
		if (col.gameObject.layer == LayerMask.NameToLayer("Player"))
		{
		  //deactivate
		  CHeroActor theHero = col.GetComponent<CHeroActor>();
		  // Dead heroes are left in place so corpses are not dragged.
		  if (theHero && !theHero.IsDead())
			{
				// Removing the push status stops it from carrying the hero back into the wall.
				theHero.RemoveStatus<CStatusPush>();
				Vector3 closestPointToPlayer = collider.ClosestPointOnBounds(col.transform.position);
				// Places the hero 3 units ahead of the wall bounds, on the side it moves toward.
				col.transform.position=closestPointToPlayer+ (transform.forward*3.0f);
			}
		}
	}

	/// <summary>
	/// Enables collision, interactors, saws and damage zones together; must pair with
	/// WallStopMoving.
	/// </summary>
	public void WallStartMoving()
	{
		m_moving = true;
		m_reverseMoving = false;
		collider.enabled=true;
		TriggerEvent(EEvents.SAW_WALL_START_MOVE);
        for (int i = 0; i < m_interacts.Length; i++)
        {
            m_interacts[i].enabled = true;
        }
		for (int i = 0; i < m_saws.Length; i++)
		{
			m_saws[i].StartSpinning();
		}
		//Enable all damage zones
		foreach (CDangerZoneBasicRegister dz in m_dangerZones)
			dz.Activate();
    }

	public void WallStopMoving(bool goBack)
	{
		m_moving = false;
		TriggerEvent(EEvents.SAW_WALL_STOP_MOVE,goBack);
		if (goBack)
		{
			m_reverseMoving = true;
			// Target is 30 units from the current position toward the start, e.g. 50 units away
			// from start means stopping 20 units short of it.
			m_targetPosition = transform.position+(m_startPosition-transform.position).normalized*30.0f;
		}
		// Disabled even when reversing, so a retreating wall neither pushes nor damages.
		collider.enabled = false;
		for (int i = 0; i < m_interacts.Length; i++)
		{
			m_interacts[i].enabled = false;
		}
		for (int i = 0; i < m_saws.Length; i++)
		{
			m_saws[i].StopSpinning();
		}
		// Checkpoint 5 units ahead keeps respawns out of the saw.
		CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(transform.position + transform.forward * 5.0f);

		//Disable all damage zones
		foreach (CDangerZoneBasicRegister dz in m_dangerZones)
			dz.Deactivate();

    }
}
