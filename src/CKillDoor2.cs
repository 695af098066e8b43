/*
 * Keeps a door shut on the server while enemies occupy its enemy areas, and opens it once players
 * are waiting and the enemy count has fallen to an allowed threshold. Start polls every 0.1 s for
 * the alive actors inside the player and enemy check areas. While the door is held shut with
 * players present, it shows an announcement at most every 5 s and starts raising m_releaseCount
 * every m_releaseTimer seconds, so the door can open even with enemies left. The door's toggle
 * delegate calls Open, which stops that growth, disables the particles on all clients, notifies
 * heroes, kills monsters, moves the checkpoint and raises events.
 */
using UnityEngine;
using System.Collections;

public class CKillDoor2 : CCriticalComponent
{
	/// <summary>
	/// Remembers the last colour sent. The default IDLE never matches the CLOSED or OPEN passed to
	/// ChangeColorState, so the first call always sends an RPC.
	/// </summary>
	private enum EKDState
	{
		IDLE,
		OPEN,
		CLOSED
	}

	private CDoor m_door;
	public CInsideColliderCheck[] m_checkPlayersArea;
	public CInsideColliderCheck[] m_checkEnemysArea;
	public Color m_lockedColor = Color.red;
	public Color m_openColor = Color.green;

	/// <summary>
	/// Seconds between each one-step rise of m_releaseCount.
	/// </summary>
	public float m_releaseTimer = 5;
	/// <summary>
	/// Delay before m_holyShitOverride is set, after which the holy-shit state alone no longer
	/// holds the door shut.
	/// </summary>
	public float m_overrideHolyShitBlockTime = 15.0f;

	private float					m_timer;
	/// <summary>
	/// Number of enemies tolerated inside. The door stays shut while more than this are present, so
	/// at 0 any enemy keeps it shut.
	/// </summary>
	private int						m_releaseCount;
	private CKillDoor2.EKDState		m_colorState;
	private bool					m_startReleasing;
	private bool					m_holyShitOverride;

	private void Awake()
	{
		m_door = GetComponent<CDoor>();
		if(!CNetwork.IsServer())
			return;

		// Only the server reacts to the door toggling, and clients see the results through RPCs.
		m_door.RegisterDoorToggleDelegate(new OnDoorToogle(Open));
	}

	private IEnumerator Start()
	{
		if(!CNetwork.IsServer())
			yield break;

		var waitTime = new WaitForSeconds(.1f);

		while(true)
		{
			m_timer-= 0.1f;
			var colsE = GetInsideEnemies();
			var colsP = GetInsidePlayers();
			var holyShit = CDMMain.GetDMModule<CDMBrain>().IsHolyShitOn();
			// Example: with m_releaseCount at 2, three enemies hold the door and two let it open,
			// unless holy-shit is on and not yet overridden.
			if(colsE.Length > m_releaseCount || holyShit && !m_holyShitOverride)
			{
				// m_timer starts at 0, so the message shows as soon as players arrive. After that,
				// the 5 s reset drains by 0.1 per poll.
				if(colsP.Length > 0 && m_timer <= 0)
				{
					CGameDirector.GetInstance().AnnouceTextSmall("KILLDOOR_MESSAGE", 0.5f, 2.0f, 0.5f);
					m_timer = 5;
					// The repeat is started once only, so later passes do not stack more threshold
					// increases.
					if(!m_startReleasing)
					{
						InvokeRepeating("IncreaseReleaseThreshold", m_releaseTimer, m_releaseTimer);
						m_startReleasing = true;
					}

					if(holyShit)
					{
						// When the enemy count alone would allow opening, only holy-shit keeps the
						// door shut, so the override countdown is started. Otherwise it is
						// stopped.
						if(colsE.Length <= m_releaseCount)
							StartCoroutine("ReleaseHolyshit");
						else
							StopCoroutine("ReleaseHolyshit");
					}
				}
				ChangeColorState(EKDState.CLOSED);
			}
			else
			{
				if(colsP.Length > 0)
				{
					// Players are waiting and nothing holds the door, so it opens and the poll
					// loop ends for good.
					m_door.Open();
					break;
				}
				ChangeColorState(EKDState.OPEN);
			}
			yield return waitTime;
		}
	}

	private Collider[] GetInsideEnemies()
	{
		var lista = new System.Collections.Generic.List<GameObject>();
		for(int i = 0; i < m_checkEnemysArea.Length; i++)
		{
			lista.AddRange(m_checkEnemysArea[i].GetWhowsInside().ToArray());
		}

		// The filter returns false for actors whose CIdleEnemy is active and true for all others.
		Collider[] cols = CGameplayUtilities.GetAliveActors(lista.ToArray());
		cols = CGameplayUtilities.GetFiltredActors(cols, delegate(Collider arg) 
		{
			var temp = arg.GetComponent<CIdleEnemy>();
			if(temp && temp.IsActive())
				return false;
			return true;
		});
		return cols;
	}

	private Collider[] GetInsidePlayers()
	{
		var lista = new System.Collections.Generic.List<GameObject>();
		for(int i = 0; i < m_checkPlayersArea.Length; i++)
		{
			lista.AddRange(m_checkPlayersArea[i].GetWhowsInside().ToArray());
		}

		return CGameplayUtilities.GetAliveActors(lista.ToArray());
	}

	private void ChangeColorState(EKDState toState)
	{
		if(m_colorState != toState)
		{
			// Buffered, so clients that join later also receive the latest colour.
			CNetwork.Call("RPCChangeColor", this, RPCMode.AllBuffered, ((toState == EKDState.CLOSED) ? m_lockedColor : m_openColor));
			m_colorState = toState;
		}
	}

	private IEnumerator ReleaseHolyshit()
	{
		yield return new WaitForSeconds(m_overrideHolyShitBlockTime);
		m_holyShitOverride = true;
	}

	private void IncreaseReleaseThreshold()
	{
		m_releaseCount++;
	}

	[CriticalRPC]
	protected void RPCChangeColor(Color color)
	{
		var puffs = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem part in puffs)
		{
			part.startColor = color;
		}

		foreach(GameObject trapdoor in m_door.m_doors)
		{
			trapdoor.renderer.material.color = color;
		}
	}

	[CriticalRPC]
	protected void RPCDisable()
	{
		var puffs = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem part in puffs)
		{
			part.enableEmission = false;
		}
	}

	private void OnDestroy()
	{
		if ( CNetwork.IsServer() )
		{
			// Drops this view's buffered RPCs so they are not replayed for an object that no
			// longer exists.
			CNetwork.ClearRPCBuffer(networkView.viewID);
		}
	}

	private void Open(bool val)
	{
		if(!CNetwork.IsServer())
			return;

		// A closing toggle is ignored, and only an opening runs the sequence below.
		if(!val)
			return;

		// Once the door is open, the release threshold stops growing.
		CancelInvoke("IncreaseReleaseThreshold");

		CNetwork.Call("RPCDisable", this, RPCMode.AllBuffered);

		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		for ( int playerIndex = 0; playerIndex < players.Length; ++playerIndex )
		{
			CHeroActor player = players[playerIndex].GetComponent<CHeroActor>();
			// Party colliders without a CHeroActor are skipped.
			if (player == null)
				continue;
			player.PassKillDoor();
		}

		// Mata todos os monstros
		CGameplayUtilities.KillAllMonsters(true);

		// Define novo checkpoint
		CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(transform.position);
		CGameEventEngine.StaticTriggerEvent(EGameEvent.KILL_DOOR_OPENED, this);

		if(CGameDirector.GetInstance().IsDMMode()) 
		{
			CDMMain.GetDMModule<CDMMain>().GetDMActor().m_evilSystem.AddEvilPerc("DM_KILL_DOOR_ANNOUNCE", 0.3333333333f, transform.position);
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.DM_REFILL);
		}
	}
}
