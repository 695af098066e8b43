/*
 * Holds inspector-set layer masks and returns their raw int bit values for physics queries;
 * CPartySystem uses the enemy mask in OverlapSphere.
 */
using UnityEngine;

public class CLayerRepository : MonoBehaviour {	
	
	public LayerMask m_wallLayers;
	public LayerMask m_floorLayers;
	public LayerMask m_playerLayers;
	public LayerMask m_enemyTarget;
	public LayerMask m_interactableTarget;
	
	/////////////////////////////
	// Métodos
	/////////////////////////////
	public int GetWallLayersValue()
	{
		return m_wallLayers.value;
	}
	
	public int GetFloorLayersValue()
	{
		return m_floorLayers.value;
	}
	
	public int GetPlayerLayersValue()
	{
		return m_playerLayers.value;
	}
	
	public int GetEnemyLayersValue()
	{
		// Returns the m_enemyTarget mask, for example 1 << 9 = 512 if only layer 9 is selected.
		return m_enemyTarget.value;
	}
	
	public int GetInteractableLayersValue()
	{
		return m_interactableTarget.value;
	}

}
