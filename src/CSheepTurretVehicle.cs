/*
 * Turret vehicle that gives its driver an aggro-change status while riding and saves its ammo as
 * state. The status is added once the passenger is in and removed before it leaves, while
 * GetDriver still returns the driver. If the owning player disconnects, a new copy of the prefab
 * is spawned at the same place and this one is destroyed with the driver unparented.
 */
using UnityEngine;

public class CSheepTurretVehicle : CVehicle
{
	[SerializeField]
	private Transform m_parentinJoint;

	private CBaseStatus m_aggroChanger;

	public string m_prefabPath;

	protected void Awake()
	{
		Actor.RegisterCallback(EEvents.ON_PASSENGER_IN, delegate(EEvents id, object data)
		{
			CDriver cDriver = data as CDriver;
			if (cDriver != null)
			{
				m_aggroChanger = cDriver.Actor.AddStatus(new CStatusChangeAggro(cDriver.Actor, 10f, -1000f, true));
			}
		});
		Actor.RegisterCallback(EEvents.PRE_PASSENGER_OUT, delegate
		{
			if (m_aggroChanger != null)
			{
				GetDriver().Actor.RemoveThisStatusOnly(m_aggroChanger);
				m_aggroChanger = null;
			}
		});
	}

	protected override void OnPlayerDisconnected(NetworkPlayer player)
	{
		if (player == base.networkView.owner)
		{
			SpawnVehiclePrefab(this, m_prefabPath);
			CarefulDestroy();
		}
	}

	public override CVehicleState GetState()
	{
		int ammo = GetComponent<CSheepTurretRangedAttack>().GetAmmo();
		return new CSheepTurretVehicleState(m_prefabPath, ammo);
	}

	public override void ApplyState(CVehicleState state)
	{
		CSheepTurretVehicleState cSheepTurretVehicleState = state as CSheepTurretVehicleState;
		GetComponent<CSheepTurretRangedAttack>().SetAmmo(cSheepTurretVehicleState.m_ammo);
	}

	protected override Transform ParentLocation()
	{
		return m_parentinJoint;
	}
}
