using System.Collections;
using UnityEngine;

/// <summary>
/// Rideable vehicle with life; picks up nearby AI riders and resets to a neutral faction when left.
/// </summary>
public abstract class CBaseVehicle : CVehicle
{
	[SerializeField]
	private Transform m_parentinJoint;

	public string m_prefabPath;

	/// <summary>
	/// Seconds after someone leaves before an AI may board again.
	/// </summary>
	public float m_enemyRideCooldown = 5f;

	private float m_lastRideOut = float.PositiveInfinity;

	protected override Transform ParentLocation()
	{
		return m_parentinJoint;
	}

	protected abstract string GetFactionToDriver(CDriver driver);

	protected virtual void Awake()
	{
		// Backdating the last exit lets AI board as soon as the vehicle spawns.
		m_lastRideOut = Time.time - m_enemyRideCooldown;
		Actor.RegisterCallback(EEvents.PRE_PASSENGER_IN, delegate(EEvents id, object data)
		{
			CDriver cDriver = data as CDriver;
			InitFactions(cDriver);
			// Camera follow moves from the driver to the vehicle only if the driver was already
			// followed, so enemy riders don't take over the camera.
			CCameraFollow component = Camera.main.GetComponent<CCameraFollow>();
			if (cDriver != null && component.IsRegistered(cDriver.transform))
			{
				component.UnregisterTarget(cDriver.transform);
				component.RegisterTarget(base.transform, cDriver.transform.position, 0.5f);
			}
		});
		Actor.RegisterCallback(EEvents.PRE_PASSENGER_OUT, delegate(EEvents id, object data)
		{
			CDriver cDriver = data as CDriver;
			CCameraFollow component = Camera.main.GetComponent<CCameraFollow>();
			if (cDriver != null && component.IsRegistered(base.transform))
			{
				component.UnregisterTarget(base.transform);
				component.RegisterTarget(cDriver.transform, cDriver.transform.position, 0.5f);
			}
		});
		Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT, delegate
		{
			int layer = LayerMask.NameToLayer("Enemy");
			// An empty vehicle returns to NEUTRAL but keeps the enemy layer.
			CallAll("SetFactionAndLayerRPC", EFactions.NEUTRAL.ToString(), layer);
			m_lastRideOut = Time.time;
		});
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate
		{
			// Stops AI boarding before the driver is thrown out, so a destroyed vehicle is not
			// re-boarded.
			StopCoroutine("CheckForAiRiders");
			CDriver driver = GetComponent<CVehicle>().GetDriver();
			if ((bool)driver)
			{
				driver.Eject();
			}
		});
	}

	protected virtual void Start()
	{
		// Only the owning peer seeds factions and scans for AI riders; the RPCs spread the result.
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
		if ((bool)driver.GetComponent<CHeroActor>())
		{
			int layer = LayerMask.NameToLayer("Player");
			CallAll("SetFactionAndLayerRPC", faction, layer);
		}
		else if ((bool)driver.GetComponent<CEnemyActor>())
		{
			int layer2 = LayerMask.NameToLayer("Enemy");
			CallAll("SetFactionAndLayerRPC", faction, layer2);
		}
	}

	[CriticalRPC]
	protected void SetFactionAndLayerRPC(string faction, int newLayer)
	{
		IFaction faction2 = null;
		CFactions.GetInstance().GetFaction(faction, out faction2);
		gameObject.layer = newLayer;
		Actor.SetFaction(faction2);
	}

	private IEnumerator CheckForAiRiders()
	{
		WaitForSeconds wait = new WaitForSeconds(0.5f);
		while (true)
		{
			// Scan runs only when empty and more than the cooldown has passed since the last exit.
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
						// At most one actor is boarded per scan.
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
		CGPLife component = GetComponent<CGPLife>();
		return new CLifeVehicleState(m_prefabPath, component.GetLife(), component.GetMaxLife());
	}

	public override void ApplyState(CVehicleState state)
	{
		CLifeVehicleState cLifeVehicleState = state as CLifeVehicleState;
		if (cLifeVehicleState != null)
		{
			m_prefabPath = cLifeVehicleState.m_prefabPath;
			CGPLife component = GetComponent<CGPLife>();
			// Max life is changed by the difference, since ChangeMaxLife takes a delta; life is
			// set after so it is not bounded by the old maximum.
			component.ChangeMaxLife(cLifeVehicleState.m_maxLife - component.GetMaxLife());
			component.SetLife(cLifeVehicleState.m_life);
		}
	}
}
