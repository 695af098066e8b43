/// <summary>
/// Base vehicle state holding the prefab path that SpawnVehicle uses to recreate the right vehicle.
/// </summary>
public class CVehicleState : CBaseDTO
{
	public string m_prefabPath;

	public CVehicleState(string prefabPath)
	{
		m_prefabPath = prefabPath;
	}
}
