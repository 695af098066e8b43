/*
 * Base for rideable vehicles that take on a faction and physics layer matching whoever drives
 * them, hand the camera between driver and vehicle, and, on the owning peer, poll for nearby AI
 * riders. Awake registers actor event callbacks. On entry, the faction comes from the subclass's
 * GetFactionToDriver and the camera moves to the vehicle. On exit, the camera moves back, the
 * vehicle returns to NEUTRAL on the Enemy layer and the ride cooldown restarts. At zero life,
 * polling stops and the driver is ejected. Faction changes go through CallAll to
 * SetFactionAndLayerRPC so every peer applies them, and GetState and ApplyState carry the prefab
 * path and life across respawns.
 */
using System.Collections;
using UnityEngine;

public abstract class CBaseVehicle : CVehicle
{
	[SerializeField]
	private Transform m_parentinJoint;

	public string m_prefabPath;

	public float m_enemyRideCooldown = 5f;

	/// <summary>
	/// Awake moves this to one cooldown before the current time, so the cooldown counts as already
	/// running out from spawn. Each passenger exit resets it to the current time.
	/// </summary>
	private float m_lastRideOut = float.PositiveInfinity;

	protected override Transform ParentLocation()
	{
		return m_parentinJoint;
	}

	protected abstract string GetFactionToDriver(CDriver driver);

	protected virtual void Awake()
	{
		m_lastRideOut = Time.time - m_enemyRideCooldown;
		Actor.RegisterCallback(EEvents.PRE_PASSENGER_IN, delegate(EEvents id, object data)
		{
			CDriver cDriver = data as CDriver;
			InitFactions(cDriver);
			CCameraFollow cameraFollow = Camera.main.GetComponent<CCameraFollow>();
			// The camera swaps to the vehicle only if it was following this driver, so riders the
			// camera does not follow leave it untouched.
			if (cDriver != null && cameraFollow.IsRegistered(cDriver.transform))
			{
				cameraFollow.UnregisterTarget(cDriver.transform);
				cameraFollow.RegisterTarget(base.transform, cDriver.transform.position, 0.5f);
			}
		});
		Actor.RegisterCallback(EEvents.PRE_PASSENGER_OUT, delegate(EEvents id, object data)
		{
			CDriver cDriver = data as CDriver;
			CCameraFollow cameraFollow = Camera.main.GetComponent<CCameraFollow>();
			if (cDriver != null && cameraFollow.IsRegistered(base.transform))
			{
				cameraFollow.UnregisterTarget(base.transform);
				cameraFollow.RegisterTarget(cDriver.transform, cDriver.transform.position, 0.5f);
			}
		});
		Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT, delegate
		{
			int layer = LayerMask.NameToLayer("Enemy");
			CallAll("SetFactionAndLayerRPC", EFactions.NEUTRAL.ToString(), layer);
			m_lastRideOut = Time.time;
		});
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate
		{
			// Stopped by name, which matches the string-based StartCoroutine in Start.
			StopCoroutine("CheckForAiRiders");
			CDriver driver = GetComponent<CVehicle>().GetDriver();
			if (driver)
			{
				driver.Eject();
			}
		});
	}

	protected virtual void Start()
	{
		// Only the owning peer re-applies factions for a driver already aboard and runs the rider
		// polling; other peers get the faction through the RPC.
		if (CNetwork.IsMine(base.gameObject))
		{
			if (IsFull())
			{
				InitFactions(GetDriver());
			}
			StartCoroutine("CheckForAiRiders");
		}
	}

	private void InitFactions(CDriver driver)
	{
		if (driver == null)
		{
			return;
		}
		string faction = GetFactionToDriver(driver);
		if (driver.GetComponent<CHeroActor>())
		{
			int layer = LayerMask.NameToLayer("Player");
			CallAll("SetFactionAndLayerRPC", faction, layer);
		}
		else if (driver.GetComponent<CEnemyActor>())
		{
			int layer = LayerMask.NameToLayer("Enemy");
			CallAll("SetFactionAndLayerRPC", faction, layer);
		}
	}

	[CriticalRPC]
	protected void SetFactionAndLayerRPC(string faction, int newLayer)
	{
		IFaction newFaction = null;
		CFactions.GetInstance().GetFaction(faction, out newFaction);
		gameObject.layer = newLayer;
		Actor.SetFaction(newFaction);
	}

	private IEnumerator CheckForAiRiders()
	{
		WaitForSeconds wait = new WaitForSeconds(0.5f);
		while (true)
		{
			// Every 0.5 s, while the vehicle is empty and more than m_enemyRideCooldown seconds
			// have passed since the last exit, the coroutine searches a radius-6 sphere on enemy
			// layers. The first living, unstunned actor the subclass accepts gets an interact
			// command, and the scan stops. E.g. with a cooldown of 5 and an exit at t=10, only
			// polls after t=15 can board someone.
			if (!IsFull() && !(Time.time - m_lastRideOut <= m_enemyRideCooldown))
			{
				Collider[] cols = Physics.OverlapSphere(base.transform.position, 6f, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());
				foreach (Collider col in cols)
				{
					CActor comp = col.GetComponent<CActor>();
					if (comp == null)
					{
						continue;
					}
					if (!comp.IsDead() && !comp.HasStatus<CStunnedStatus>() && ShouldTakeAiDriver(comp))
					{
						Actor.ExternalExecute(new CInteractCmd(comp));
						break;
					}
				}
			}
			yield return wait;
		}
	}

	protected abstract bool ShouldTakeAiDriver(CActor actor);

	public override CVehicleState GetState()
	{
		CGPLife life = GetComponent<CGPLife>();
		return new CLifeVehicleState(m_prefabPath, life.GetLife(), life.GetMaxLife());
	}

	public override void ApplyState(CVehicleState state)
	{
		CLifeVehicleState cLifeVehicleState = state as CLifeVehicleState;
		if (cLifeVehicleState != null)
		{
			m_prefabPath = cLifeVehicleState.m_prefabPath;
			CGPLife life = GetComponent<CGPLife>();
			// ChangeMaxLife takes a delta, so the difference from the current maximum is passed;
			// e.g. saved 80 with current 100 gives -20.
			life.ChangeMaxLife(cLifeVehicleState.m_maxLife - life.GetMaxLife());
			life.SetLife(cLifeVehicleState.m_life);
		}
	}
}
