/// <summary>
/// Vehicle state carrying the turret's remaining ammo along with the prefab path.
/// </summary>
public class CSheepTurretVehicleState : CVehicleState
{
	public int m_ammo;

	public CSheepTurretVehicleState(string prefabName, int m_ammo)
		: base(prefabName)
	{
		this.m_ammo = m_ammo;
	}
}
