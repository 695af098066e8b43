/*
 * Each frame, passes the match's current playthrough to the inherited label setter whenever it
 * differs from the last one passed.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CLabel))]
public class CAutomaticLabelComponentLevelSetter : CLabelComponentLevelSetter 
{
	bool m_setted = false;
	EPlayThru m_lastSetted;
	
	public void Update()
	{
		EPlayThru current = CMatchController.GetInstance().PlayThru;
		
		if ( ! m_setted || current != m_lastSetted )
		{
			m_lastSetted = current;
			SetPlayThru(current);
		}
	}
}
