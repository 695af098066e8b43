/*
 * Base component for rideable, networked actors. AcceptDriver and EjectDriver wrap a driver change
 * in PRE_ and ON_PASSENGER events, send parenting or release to every peer through CallAll RPCs,
 * and move control between the driver's and the vehicle's input or AI brain. Destruction helpers
 * first detach the driver, or on non-owning peers hide the vehicle and turn off its colliders. The
 * static SpawnVehicle rebuilds a vehicle from a CVehicleState, reusing the object when the local
 * peer owns it.
 */
using UnityEngine;

public abstract class CVehicle : CActorComponent
{
	public Transform m_exitPosition;

	protected CDriver m_driver;

	/// <summary>
	/// Time until which the vehicle counts as promised; MarkAsPromised sets it 3 s ahead and
	/// SpawnVehicle clears it to 0.
	/// </summary>
	protected float m_promisedUntil;

	protected abstract Transform ParentLocation();

	public abstract CVehicleState GetState();

	public abstract void ApplyState(CVehicleState state);

	protected virtual void OnPlayerDisconnected(NetworkPlayer player)
	{
		if (base.networkView.owner == player)
		{
			CarefulDestroy();
		}
	}

	protected void CarefulDestroy()
	{
		if (m_driver != null)
		{
			Transform driverTransform = m_driver.transform;
			if (driverTransform != null)
			{
				// Unparenting first means destroying the vehicle object does not also take the
				// child driver with it.
				driverTransform.parent = null;
			}
		}
		CNetwork.Destroy(gameObject);
	}

	public void AcceptDriver(CDriver p_driver)
	{
		if (p_driver == null)
		{
			return;
		}
		m_driver = p_driver;
		// PRE_PASSENGER_IN fires with m_driver already set. Parenting is then sent to all peers,
		// input is captured, and ON_PASSENGER_IN fires last; CBaseVehicle and CSheepTurretVehicle
		// hook these events.
		Actor.TriggerEvent(EEvents.PRE_PASSENGER_IN, m_driver);
		CallAll("RPC_ParentDriver", m_driver);
		CaptureInput(m_driver.Actor);
		Actor.TriggerEvent(EEvents.ON_PASSENGER_IN, m_driver);
	}

	public void EjectDriver()
	{
		// Needs a current driver: m_driver is dereferenced for ReleaseInput and cleared only at
		// the end, so PRE_ and ON_PASSENGER_OUT handlers can still call GetDriver.
		Actor.TriggerEvent(EEvents.PRE_PASSENGER_OUT, m_driver);
		CallAll("RPC_ReleaseDriver", m_driver);
		ReleaseInput(m_driver.Actor);
		Actor.TriggerEvent(EEvents.ON_PASSENGER_OUT, m_driver);
		Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
		m_driver = null;
	}

	protected void CaptureInput(CActor p_from)
	{
		if (p_from is CHeroActor)
		{
			CBaseInputBrain driverBrain = p_from.GetComponent<CBaseInputBrain>();
			CBaseInputBrain vehicleBrain = GetComponent<CBaseInputBrain>();
			// For a hero, the vehicle's input brain takes the driver's profile and replaces the
			// driver's brain. For an enemy, the vehicle's AI brain runs instead of the driver's.
			// Other actor types are left as they are.
			vehicleBrain.SetProfile(driverBrain.GetRelatedProfile());
			vehicleBrain.enabled = true;
			driverBrain.enabled = false;
		}
		else if (p_from is CEnemyActor)
		{
			CNewBaseAiBrain driverBrain = p_from.GetComponent<CNewBaseAiBrain>();
			CNewBaseAiBrain vehicleBrain = GetComponent<CNewBaseAiBrain>();
			vehicleBrain.Running = true;
			driverBrain.Running = false;
		}
	}

	protected void ReleaseInput(CActor p_from)
	{
		if (p_from is CHeroActor)
		{
			CBaseInputBrain driverBrain = p_from.GetComponent<CBaseInputBrain>();
			CBaseInputBrain vehicleBrain = GetComponent<CBaseInputBrain>();
			vehicleBrain.enabled = false;
			driverBrain.enabled = true;
		}
		else if (p_from is CEnemyActor)
		{
			CNewBaseAiBrain driverBrain = p_from.GetComponent<CNewBaseAiBrain>();
			CNewBaseAiBrain vehicleBrain = GetComponent<CNewBaseAiBrain>();
			vehicleBrain.Running = false;
			driverBrain.Running = true;
		}
		Actor.StopMoving();
	}

	public void NetworkAwareDestroy()
	{
		// The owner destroys the networked object directly. Other peers vanish the mesh and
		// broadcast DisableColliders, where the owner destroys the object and the rest turn off
		// every child collider.
		if (CNetwork.IsMine(this))
		{
			CNetwork.Destroy(gameObject);
			return;
		}
		CBaseEffectEngine effectEngine = GetComponent<CBaseEffectEngine>();
		if (effectEngine != null)
		{
			effectEngine.VanishMesh(true);
		}
		CallAll("DisableColliders");
	}

	[CriticalRPC]
	protected void DisableColliders()
	{
		if (CNetwork.IsMine(this))
		{
			CNetwork.Destroy(gameObject);
			return;
		}
		Collider[] colliders = GetComponentsInChildren<Collider>();
		foreach (Collider collider in colliders)
		{
			collider.enabled = false;
		}
	}

	[CriticalRPC]
	protected void RPC_ParentDriver(CDriver p_driver)
	{
		if (p_driver == null)
		{
			return;
		}
		Transform driverTransform = p_driver.transform;
		driverTransform.parent = ParentLocation();
		// The driver snaps onto the joint from ParentLocation and drops its floor attachment,
		// smoothing and collision with the vehicle, so it moves only with its parent.
		driverTransform.localPosition = Vector3.zero;
		driverTransform.localRotation = Quaternion.identity;
		p_driver.GetComponent<CBaseMotorEngine>().SetFloorAttached(false);
		ToggleRemoteMovement(p_driver, false);
		CharacterController driverController = p_driver.GetComponent<CharacterController>();
		Physics.IgnoreCollision(driverController, base.collider, true);
	}

	[CriticalRPC]
	protected void RPC_ReleaseDriver(CDriver p_driver)
	{
		if (p_driver == null)
		{
			return;
		}
		Transform driverTransform = p_driver.transform;
		driverTransform.parent = null;
		p_driver.GetComponent<CBaseMotorEngine>().SetFloorAttached(true);
		ToggleRemoteMovement(p_driver, true);
		CharacterController driverController = p_driver.GetComponent<CharacterController>();
		Physics.IgnoreCollision(driverController, base.collider, false);
		// Without an exit point, the driver stays at the world position it had on the seat when
		// unparented.
		if (m_exitPosition != null)
		{
			driverTransform.position = m_exitPosition.position;
			driverTransform.forward = m_exitPosition.forward;
		}
	}

	private void ToggleRemoteMovement(CDriver driver, bool enable)
	{
		if (driver == null)
		{
			return;
		}
		CActor actor = driver.GetComponent<CActor>();
		// Enemies use CMobSmoother and every other actor uses CTransformSmoother; a missing
		// component is skipped.
		if (actor is CEnemyActor)
		{
			CMobSmoother mobSmoother = driver.GetComponent<CMobSmoother>();
			if (mobSmoother)
			{
				mobSmoother.enabled = enable;
			}
		}
		else
		{
			CTransformSmoother transformSmoother = driver.GetComponent<CTransformSmoother>();
			if (transformSmoother)
			{
				transformSmoother.enabled = enable;
			}
		}
	}

	public CDriver GetDriver()
	{
		return m_driver;
	}

	public bool IsFull()
	{
		// Uses Unity's implicit Object-to-bool conversion, so a destroyed driver also counts as
		// empty.
		return GetDriver();
	}

	public bool IsPromised()
	{
		return m_promisedUntil > Time.time;
	}

	public void MarkAsPromised()
	{
		m_promisedUntil = Time.time + 3f;
	}

	public static CVehicle SpawnVehicle(CVehicleState state, CVehicle original)
	{
		CVehicle vehicle;
		// If the local peer owns the original, it is reused and its promise cleared. Otherwise the
		// original is removed, a new networked copy is made from state.m_prefabPath and given the
		// saved state, and enemies are marked as spawned by ownership change.
		if (CNetwork.IsMine(original))
		{
			vehicle = original;
			vehicle.m_promisedUntil = 0f;
		}
		else
		{
			original.NetworkAwareDestroy();
			GameObject spawned = SpawnVehiclePrefab(original, state.m_prefabPath);
			vehicle = spawned.GetComponent<CVehicle>();
			vehicle.ApplyState(state);
			CEnemyActor enemyActor = spawned.GetComponent<CEnemyActor>();
			if (enemyActor != null)
			{
				enemyActor.MarkType(ESpawnOrigin.OWNERSHIP_CHANGE);
			}
		}
		return vehicle;
	}

	public static GameObject SpawnVehiclePrefab(CVehicle original, string prefabPath)
	{
		Vector3 position = original.transform.position;
		Quaternion rotation = original.transform.rotation;
		// Resources.Load resolves the path inside a Resources folder; the new object takes the
		// original's position and rotation.
		GameObject prefab = (GameObject)Resources.Load(prefabPath);
		return (GameObject)CNetwork.Instantiate(prefab, position, rotation);
	}
}
