/*
 * Each frame, compares the match's current block with the stage this frame stands for. It then
 * sets the image to the normal or grey texture and shows or hides an optional checker widget. The
 * block number is adjusted for DM mode and the cannibal kingdom playthrough before the comparison.
 * The image is reassigned only when that adjusted block changes.
 */
using UnityEngine;

/*
 * 	GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CImageFrame))]
public class CAutomaticImageFrameComponentStageSetter : CBaseWidgetComponent<CImageFrame>
{
	public int m_stageRepresentation;
	public Texture2D m_grey;
	public Texture2D m_normal;
	
	public CWidget m_checker;
	
	bool m_setted = false;
	int m_lastSetted = 0;
	public bool m_inGame = true;
	
	public void Update()
	{
		int currentStage = CMatchController.GetInstance().GetCurrentBlock();
		
		// The frame for stage 1 is visible only in adventure mode.
		if ( m_stageRepresentation == 1 )
		{
			Widget.SetActivity( CMatchController.GetInstance().PlayMode == EPlayMode.ADVENTURE_MODE );
		}
		
		if ( CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE && currentStage >= 1 )
		{
			// In DM mode, blocks from 1 up count one stage later, so block 1 compares as stage 2.
			currentStage++;
		}
		var inGame = m_inGame;
		if ( CMatchController.GetInstance().PlayThru == EPlayThru.CANNIBAL_KINGDOM && currentStage >= 2)
		{
			// In cannibal kingdom, block 2 compares as stage 1 and counts as in game. Stage 1's
			// frame therefore shows normal even when m_inGame is false.
			if ( currentStage == 2 )
			{
				inGame = true;
			}
			currentStage--;
		}
		//if we never setted before or our current block is a different that
		//what was setted, then turn on/off checkings...
		if ( ! m_setted || currentStage != m_lastSetted )
		{
			m_lastSetted = currentStage;
			// Passed stages show normal, and the current stage shows normal only in game. With
			// stage 2 and block 2, it is normal only when inGame is true.
			Widget.image = (currentStage > m_stageRepresentation || (inGame && currentStage == m_stageRepresentation)) ? m_normal : m_grey;
			if ( m_checker != null )
			{
				m_checker.SetActivity( currentStage > m_stageRepresentation );
			}
		}
	}
}
