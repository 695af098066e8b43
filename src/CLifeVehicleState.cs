/// <summary>
/// Vehicle state that adds current and maximum life to the prefab path, produced and consumed by
/// CBaseVehicle.
/// </summary>
public class CLifeVehicleState : CVehicleState
{
	public int m_life;

	public int m_maxLife;

	public CLifeVehicleState(string p_prefabPath, int p_life, int p_maxLife)
		: base(p_prefabPath)
	{
		m_life = p_life;
		m_maxLife = p_maxLife;
	}
}
