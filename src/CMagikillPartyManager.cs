/*
 * Server-side state machine for a sheep-cannon encounter. It waits until every living party member
 * is inside an activation area, then closes both doors, switches the game to ride mode and
 * reframes the camera. Next it waits for the turret-full event, spawns a frozen, invincible start
 * cup, and once that cup is gone or no longer full it plays the timeline. It spawns capped waves
 * of sheep until the timeline finishes. The end kills the remaining sheep, spawns a chest and
 * restores the camera.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CMagikillPartyManager :CCriticalComponent
{
	private enum EStates
	{
		WAITING_FOR_START=0,
		PUZZLE_LOAD=1,
		BETWEEN=2,
		PUZZLE_FIRE=3,
		DOWN_TIME=4,
		WAVES=5,
		INTER_WAVES=6,
		OVER=7
			
	}
	/// <summary>
	/// Cap on tracked sheep; SpawnSheeps adds none while the pruned list holds this many.
	/// </summary>
	public int m_maxAliveSheeps=7;
	private float m_cupTimer=0;
	private float m_sheepTimer=0;
	/// <summary>
	/// Seconds that must build up in m_sheepTimer before SpawnSheeps tries to add a sheep.
	/// </summary>
	public float m_sheepSpawnClock=7.0f;
	
	public CDoor m_entranceDoor;
	public CDoor m_exitDoor;
	public CInsideColliderCheck  m_activationArea;
	public CInsideColliderCheck  m_enemyCheckArea;
	public Transform m_startCupPosition;
	public Transform m_chestPosition;
	public CTimeLine m_timeline;
	public GameObject m_basicDriver;
	public GameObject m_cupPrefab;
	public Transform m_sheepSpawnPoints;
	public GameObject m_sheepPrefab;
	public CSheepTurretActor m_sheepTurret;
	private List<GameObject> m_aliveSheeps=new List<GameObject>();
	public int m_puzzleSheepSpawn=0;
	public float m_puzzleWavesDowntimeDuration=0;
	public float m_cameraDistance=0;
	public float m_cameraPlanarAngle=0;
	private float oldDistance=0;
	private float oldPlanar=0;
	
	
	/// <summary>
	/// Set only in Awake on the server, so GetInstance returns null on clients.
	/// </summary>
	private static CMagikillPartyManager m_instance=null;
	private CMagikillPartyManager.EStates m_currentState=CMagikillPartyManager.EStates.WAITING_FOR_START;
	private CCupActor m_startCup=null;
	private CBaseStatus m_invStatus=null;
	private bool m_turretAmmoFull=false;
	/// <summary>
	/// Clients disable the component so only the server runs the state machine; the event callback
	/// just raises the flag that PuzzleLoad polls.
	/// </summary>
	void Awake()
	{
		if (!CNetwork.IsServer())
		{
			enabled=false;
			return;
		}
		m_instance=this;
		CGameEventEngine.StaticRegisterCallback(EGameEvent.AK_CUP_CUP_FULL_OF_AMMO,
		(id,data)=>
		{
			m_turretAmmoFull=true;
		});
	}
	// Update is called once per frame
	void Update () 
	{
		switch (m_currentState)
		{
			case CMagikillPartyManager.EStates.WAITING_FOR_START:
				WaitingForStart();
				break;
				
			case CMagikillPartyManager.EStates.PUZZLE_LOAD:
				PuzzleLoad();
				break;
				
			case CMagikillPartyManager.EStates.BETWEEN:
				break;
				
			case CMagikillPartyManager.EStates.PUZZLE_FIRE:
				PuzzleFire();
				break;
				
			case CMagikillPartyManager.EStates.WAVES:
				// EndRide moves to OVER, but SpawnSheeps still runs once more in this same frame.
				if (m_timeline.IsFinished())
				{
					EndRide();
				}
				SpawnSheeps();
				break;
				

			case CMagikillPartyManager.EStates.OVER:
				break;

		}
		
		
	}
	public static CMagikillPartyManager GetInstance()
	{
		return m_instance;
	}
	void WaitingForStart()
	{
		List<GameObject> players=m_activationArea.GetWhowsInside();
		int numInside=CGameplayUtilities.GetAliveActors(players).Length;
		// Starts only when every living party member is inside the area; numInside>0 keeps an empty or
		// all-dead party from starting it.
		int numPlayers=CGameplayUtilities.GetAliveActors<Collider>(CGameDirector.GetInstance().GetPartySystem().GetPlayers()).Length;
		if (numInside>0 &&numInside==numPlayers)
		{
			m_currentState=CMagikillPartyManager.EStates.PUZZLE_LOAD;
			m_entranceDoor.Close();
			m_exitDoor.Close();
			CGameDirector.GetInstance().ChangeState(CGameDirector.EGameState.RIDE);
			// Initial puzzle sheep go to random spawn-point children, each jittered within 2
			// units.
			for (int i=0;i<m_puzzleSheepSpawn;i++)
			{
				
				Transform p=m_sheepSpawnPoints.GetChild(Random.Range(0,m_sheepSpawnPoints.GetChildCount()));
				GameObject sheep=CDMMain.GetDMModule<CDMMain>().SpawnSheep(p.position+2.0f*Random.insideUnitSphere,Quaternion.identity,false);
				m_aliveSheeps.Add(sheep);
			}
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_CUP_CUP_START);
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.RIDE_START);
			CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(m_sheepTurret.transform.position+Vector3.right*5);
			
			AnnounceLoad();
			// Repeats the prompt every 10 s after 6 s until PuzzleLoad calls CancelInvoke.
			InvokeRepeating("AnnounceLoad",6.0f,10.0f);
			
			// The current camera values are saved so EndRide can restore them.
			oldPlanar=Camera.main.GetComponent<CCameraFollow>().m_planarAngle;
			oldDistance=Camera.main.GetComponent<CCameraFollow>().m_maxDistance;
			Camera.main.GetComponent<CCameraFollow>().ChangeMinMaxDistance(m_cameraDistance,m_cameraDistance,1.0f);
			Camera.main.GetComponent<CCameraFollow>().SetPlanarAngle(m_cameraPlanarAngle);
			
			
		}

	}
	
	void AnnounceLoad()
	{
		CGameDirector.GetInstance().AnnouceText("Load the Sheep Cannon!",0.5f,2.0f,0.5f);
		
	}
	void PuzzleLoad()
	{
		SpawnSheeps();
		if (m_turretAmmoFull)
		{
			CancelInvoke();
			SpawnStartCup();
			m_currentState=CMagikillPartyManager.EStates.BETWEEN;
			// BETWEEN does nothing in Update, which gives a one-second pause before PUZZLE_FIRE
			// starts the shoot prompts.
			CallAsync(1.0f,()=>
			{
				m_currentState=CMagikillPartyManager.EStates.PUZZLE_FIRE;
				AnnounceShoot();
				InvokeRepeating("AnnounceShoot",6.0f,10.0f);				
			});
		}
	}
	void AnnounceShoot()
	{
		
		CGameDirector.GetInstance().AnnouceText("Shoot the Cup to Begin!",0.5f,2.0f,0.5f);
		
	}
	void PuzzleFire()
	{
		SpawnSheeps();
		// Waves begin once the start cup is destroyed or its vehicle no longer reports full.
		if (m_startCup==null || !m_startCup.GetComponent<CVehicle>().IsFull())
		{
			CancelInvoke();
			if (m_startCup!=null)
			{
				// Undoes the freeze from SpawnStartCup: it copies the prefab's speed back and
				// removes only the invincibility status added there.
				m_startCup.m_maxSpeed=m_cupPrefab.GetComponent<CCupActor>().m_maxSpeed;
				if (m_invStatus!=null)
				{
					m_startCup.RemoveThisStatusOnly(m_invStatus);
					m_invStatus=null;
				}
			}
			m_currentState=CMagikillPartyManager.EStates.WAVES;
			m_timeline.Play();
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_CUP_CUP_BEGIN);
		}

	}
	void EndRide()
	{
		m_currentState=CMagikillPartyManager.EStates.OVER;
		CGameDirector.GetInstance().ChangeState(CGameDirector.EGameState.NORMAL);
		// Entries may already be destroyed, so only surviving sheep get the death command.
		for (int i=0;i<m_aliveSheeps.Count;i++)
		{
			if (m_aliveSheeps[i]!=null)
			{
				m_aliveSheeps[i].GetComponent<CActor>().ExternalExecute(new CDesignDeathCmd(CGameDirector.GetInstance().GetEnviromentActor()));
			}
		}
		CGameDirector.GetInstance().SpawnSuperChest(m_chestPosition);
		
		CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_CUP_CUP_END);
		CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.RIDE_END);
		Camera.main.GetComponent<CCameraFollow>().ChangeMinMaxDistance(oldDistance,oldDistance,1.0f);
		Camera.main.GetComponent<CCameraFollow>().SetPlanarAngle(oldPlanar);
		
	}
	void SpawnSheeps()
	{
		// Uses scaled frame time, so the spawn clock pauses when Time.timeScale is zero.
		m_sheepTimer+=Time.deltaTime;
		if (m_sheepTimer<m_sheepSpawnClock)
		{
			return;
		}
		Transform p=m_sheepSpawnPoints.GetChild(Random.Range(0,m_sheepSpawnPoints.GetChildCount()));
		
		
		// Drops sheep that Unity has destroyed; walking backward keeps RemoveAt from skipping
		// entries.
		for (int i=m_aliveSheeps.Count-1;i>=0;i--)
		{
			if (m_aliveSheeps[i]==null)
			{
				m_aliveSheeps.RemoveAt(i);
				continue;
			}
		}
		
		// At most one sheep per call, and the timer resets only on a spawn, so at the cap every
		// frame retries until a sheep dies.
		if (m_aliveSheeps.Count<m_maxAliveSheeps)
		{
			GameObject sheep=CDMMain.GetDMModule<CDMMain>().SpawnSheep(p.position+2.0f*Random.insideUnitSphere,Quaternion.identity,false);
			CGPDropper dropper=sheep.GetComponent<CGPDropper>();
			if (dropper!=null)
			{
				// Sheep spawned during the encounter get no drop class.
				dropper.m_dropClass=EDropClass.NULL;
			}
			m_aliveSheeps.Add(sheep);
			m_sheepTimer=0;
		}

	}
	public void SpawnStartCup()
	{
		// Transform's implicit bool conversion, which is false when the reference is unassigned or
		// destroyed.
		if (m_startCupPosition)
		{
			m_startCup=((GameObject) CNetwork.Instantiate(m_cupPrefab, m_startCupPosition.position,Quaternion.identity)).GetComponent<CCupActor>();
			CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.SUMMON, m_basicDriver, m_startCupPosition.position + Vector3.forward, Quaternion.identity);
			
			if(m_startCup)
			{
				// Freezes the cup: zero speed, AI brain stopped and an invincibility status whose
				// handle is kept for PuzzleFire.
				m_startCup.m_maxSpeed=0;
				m_startCup.GetComponent<CNewBaseAiBrain>().Running=false;
				m_invStatus=m_startCup.AddStatus(new CStatusInvincible(m_startCup,1.0f,true));
			}
		}
	}
	
}
