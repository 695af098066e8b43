using UnityEngine;

/// <summary>
/// Base for anything an actor can board: parents the driver, moves input between brains and handles
/// network ownership.
/// </summary>
public abstract class CVehicle : CActorComponent
{
	public Transform m_exitPosition;

	protected CDriver m_driver;

	/// <summary>
	/// Time until which the vehicle counts as reserved; zero means free.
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
		// The driver is unparented first so destroying the vehicle doesn't take the rider object
		// with it.
		if (m_driver != null)
		{
			Transform transform = m_driver.transform;
			if (transform != null)
			{
				transform.parent = null;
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
		// PRE event runs before parenting so listeners can set factions and camera first; ON event
		// runs once input is captured.
		Actor.TriggerEvent(EEvents.PRE_PASSENGER_IN, m_driver);
		CallAll("RPC_ParentDriver", m_driver);
		CaptureInput(m_driver.Actor);
		Actor.TriggerEvent(EEvents.ON_PASSENGER_IN, m_driver);
	}

	/// <summary>
	/// Assumes a driver is set; m_driver is dereferenced without a check and cleared only at the
	/// end.
	/// </summary>
	public void EjectDriver()
	{
		Actor.TriggerEvent(EEvents.PRE_PASSENGER_OUT, m_driver);
		CallAll("RPC_ReleaseDriver", m_driver);
		ReleaseInput(m_driver.Actor);
		Actor.TriggerEvent(EEvents.ON_PASSENGER_OUT, m_driver);
		Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
		m_driver = null;
	}

	protected void CaptureInput(CActor p_from)
	{
		// Heroes hand their input profile to the vehicle; enemies swap which AI brain runs. Any
		// other actor type keeps its own control.
		if (p_from is CHeroActor)
		{
			CBaseInputBrain component = p_from.GetComponent<CBaseInputBrain>();
			CBaseInputBrain component2 = GetComponent<CBaseInputBrain>();
			component2.SetProfile(component.GetRelatedProfile());
			component2.enabled = true;
			component.enabled = false;
		}
		else if (p_from is CEnemyActor)
		{
			CNewBaseAiBrain component3 = p_from.GetComponent<CNewBaseAiBrain>();
			CNewBaseAiBrain component4 = GetComponent<CNewBaseAiBrain>();
			component4.Running = true;
			component3.Running = false;
		}
	}

	protected void ReleaseInput(CActor p_from)
	{
		if (p_from is CHeroActor)
		{
			CBaseInputBrain component = p_from.GetComponent<CBaseInputBrain>();
			CBaseInputBrain component2 = GetComponent<CBaseInputBrain>();
			component2.enabled = false;
			component.enabled = true;
		}
		else if (p_from is CEnemyActor)
		{
			CNewBaseAiBrain component3 = p_from.GetComponent<CNewBaseAiBrain>();
			CNewBaseAiBrain component4 = GetComponent<CNewBaseAiBrain>();
			component4.Running = false;
			component3.Running = true;
		}
		Actor.StopMoving();
	}

	public void NetworkAwareDestroy()
	{
		if (CNetwork.IsMine(this))
		{
			CNetwork.Destroy(gameObject);
			return;
		}
		CBaseEffectEngine component = GetComponent<CBaseEffectEngine>();
		if (component != null)
		{
			component.VanishMesh(true);
		}
		// Non-owners cannot destroy the network object, so they hide the mesh and ask all peers to
		// disable colliders; the owner's copy destroys it on receipt.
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
		Collider[] componentsInChildren = GetComponentsInChildren<Collider>();
		Collider[] array = componentsInChildren;
		foreach (Collider collider in array)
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
		Transform transform = p_driver.transform;
		transform.parent = ParentLocation();
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		p_driver.GetComponent<CBaseMotorEngine>().SetFloorAttached(false);
		// Smoothers are turned off so they don't fight the parent transform while riding.
		ToggleRemoteMovement(p_driver, false);
		CharacterController component = p_driver.GetComponent<CharacterController>();
		// Collision between the rider and the vehicle is ignored while parented, and restored on
		// release.
		Physics.IgnoreCollision(component, base.collider, true);
	}

	[CriticalRPC]
	protected void RPC_ReleaseDriver(CDriver p_driver)
	{
		if (p_driver == null)
		{
			return;
		}
		Transform transform = p_driver.transform;
		transform.parent = null;
		p_driver.GetComponent<CBaseMotorEngine>().SetFloorAttached(true);
		ToggleRemoteMovement(p_driver, true);
		CharacterController component = p_driver.GetComponent<CharacterController>();
		Physics.IgnoreCollision(component, base.collider, false);
		if (m_exitPosition != null)
		{
			transform.position = m_exitPosition.position;
			transform.forward = m_exitPosition.forward;
		}
	}

	private void ToggleRemoteMovement(CDriver driver, bool val)
	{
		if (driver == null)
		{
			return;
		}
		CActor component = driver.GetComponent<CActor>();
		if (component is CEnemyActor)
		{
			CMobSmoother component2 = driver.GetComponent<CMobSmoother>();
			if ((bool)component2)
			{
				component2.enabled = val;
			}
		}
		else
		{
			CTransformSmoother component3 = driver.GetComponent<CTransformSmoother>();
			if ((bool)component3)
			{
				component3.enabled = val;
			}
		}
	}

	public CDriver GetDriver()
	{
		return m_driver;
	}

	public bool IsFull()
	{
		// Converts through Unity's object bool, so a destroyed driver counts as empty.
		return GetDriver();
	}

	public bool IsPromised()
	{
		return m_promisedUntil > Time.time;
	}

	public void MarkAsPromised()
	{
		// A reservation lasts three seconds from now.
		m_promisedUntil = Time.time + 3f;
	}

	/// <summary>
	/// The owner reuses the vehicle and clears its reservation; other peers replace it with a
	/// locally owned copy built from the state.
	/// </summary>
	public static CVehicle SpawnVehicle(CVehicleState state, CVehicle original)
	{
		CVehicle cVehicle;
		if (CNetwork.IsMine(original))
		{
			cVehicle = original;
			cVehicle.m_promisedUntil = 0f;
		}
		else
		{
			original.NetworkAwareDestroy();
			GameObject gameObject = SpawnVehiclePrefab(original, state.m_prefabPath);
			cVehicle = gameObject.GetComponent<CVehicle>();
			cVehicle.ApplyState(state);
			CEnemyActor component = gameObject.GetComponent<CEnemyActor>();
			if (component != null)
			{
				component.MarkType(ESpawnOrigin.OWNERSHIP_CHANGE);
			}
		}
		return cVehicle;
	}

	public static GameObject SpawnVehiclePrefab(CVehicle original, string prefabPath)
	{
		Vector3 position = original.transform.position;
		Quaternion rotation = original.transform.rotation;
		GameObject original2 = (GameObject)Resources.Load(prefabPath);
		return (GameObject)CNetwork.Instantiate(original2, position, rotation);
	}
}
