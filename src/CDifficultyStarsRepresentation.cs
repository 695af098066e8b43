/*
 * Each frame, sets each child star of the widget to filled or empty according to the profile's
 * progress stars for one playthrough. DM mode has two rows, tagged ho_dm and ho_heroes, each with
 * its own star count. Other playthroughs use the children of the widget itself with a single
 * count.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
public class CDifficultyStarsRepresentation : CBaseWidgetComponent<CWidget>
{
	public EPlayThru m_playthru;
	
	void Update()
	{
		if ( m_playthru == EPlayThru.DM_MODE )
		{
			int heroStars = CProfileController.GetInstance().GetDMHeroesProgressStar();
			int dmStars = CProfileController.GetInstance().GetDMMaestroProgressStar();
			
			Widget.FindTagged("ho_dm").ForeachChild( true, false, true, delegate(CWidget w, int pos)
			{
				// Children whose position is below the count are filled. With 2 stars, positions 0
				// and 1 are filled and the rest are empty slots.
				w.m_backgroud.m_base = (Texture2D)Resources.Load( pos < dmStars ? "DifficultyDMStar" : "DifficultyDMStarSlot" );
			});
			
			Widget.FindTagged("ho_heroes").ForeachChild( true, false, true, delegate(CWidget w, int pos)
			{
				w.m_backgroud.m_base = (Texture2D)Resources.Load( pos < heroStars ? "DifficultyStar" : "DifficultyStarSlot" );
			});
		}
		else
		{
			int stars = CProfileController.GetInstance().GetProgressStars(new CPlayThru(m_playthru));
			Widget.ForeachChild( true, false, true, delegate(CWidget w, int pos)
			{
				w.m_backgroud.m_base = (Texture2D)Resources.Load( pos < stars ? "DifficultyStar" : "DifficultyStarSlot" );
			});
		}
	}
}
