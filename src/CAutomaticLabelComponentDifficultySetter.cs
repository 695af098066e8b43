/*
 * Each frame, writes the match's current difficulty object into the label as text, whenever that
 * object is not the one last written.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CLabel))]
 public class CAutomaticLabelComponentDifficultySetter : CLabelComponentDifficultySetter
 {
	private IDifficultData m_lastSetted = null;
	
	public void Update()
	{
		IDifficultData currentDifficulty = CMatchController.GetInstance().DifficultyObject;
		
		if ( m_lastSetted == null || currentDifficulty != m_lastSetted )
		{
			m_lastSetted = currentDifficulty;
			SetDifficulty(m_lastSetted.ToString());
		}
	}
 }
