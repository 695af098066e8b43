/*
 * Spawns a player's action bar and main bars from Resources and keeps them in step with the hero.
 * Start creates and attaches both bars and looks up the parent chain for the hero actor. SetActor
 * caches the hero's life component and passes the actor on to the main bars. Update shows
 * self-raise progress while the hero is dead and being raised, and feeds invincibility, supers and
 * life into the main bars.
 */
using UnityEngine;

public class CHeadPlayerHUDInstantiator : CCriticalComponent {
	private static string	 s_actionBarPath = "ActionBar";
	private static string	 s_mainBarsPath = "MainPlayerBar";

	private CHUDActionBar	 m_actionBar;
	private CHUDPlayerMainBars m_playerMainBars;
    private CGPLife			 m_life;									// cache							
    private CHeroActor		 m_actor;								// cache
	private bool			 m_isShowingActionBar;
	public Vector3			 m_actionBarOffset;
	public Vector3			 m_mainBarsOffset;

	public void Start()
	{
		GameObject ins = (GameObject) Instantiate(Resources.Load(s_actionBarPath), transform.position + m_actionBarOffset, transform.rotation);

        // Get all hierarchy component and find one that is corresponding with the position we need
        var equipmentLocators = gameObject.GetComponentsOnWholeHierarchy<CEquipmentLocator>();
		for (int i = 0; i < equipmentLocators.Length; ++i)
        {
            if (equipmentLocators[i].m_position == EAttachmentPosition.HIPS)
            {
                // Only the first HIPS locator found becomes the action bar's parent.
                ins.transform.parent = equipmentLocators[i].transform;
                break;
            }
        }

		// If no one was found, us the default transform as parent
		if(ins.transform.parent == null) 
		{
			ins.transform.parent = transform;
		}

        m_actionBar = ins.GetComponent<CHUDActionBar>();
		ins = (GameObject) Instantiate(Resources.Load(s_mainBarsPath), transform.position + m_mainBarsOffset, transform.rotation);

		ins.transform.parent = transform;
		m_playerMainBars = ins.GetComponent<CHUDPlayerMainBars>();

		if(!m_actor)
		{
			// Walks up from this transform through its parents until one has a CHeroActor; if none
			// does, SetActor returns early and no actor is tracked.
			for(var candidate = transform; !m_actor && candidate != null; candidate = candidate.parent)
				m_actor = candidate.GetComponent<CHeroActor>();

			SetActor(m_actor);
		}
	}

	public void SetActor(CHeroActor actor)
	{
		if(!actor)
			return;
		
		m_actor = actor;
		m_life = m_actor.GetComponent<CGPLife>();

		// Start must have created the main bars already, and the actor must carry a
		// CBaseEffectEngine.
		actor.GetComponent<CBaseEffectEngine>().SetHudGameObject(gameObject);
		m_playerMainBars.SetActor(actor);
	}
    
    
    void Update()
    {
        if (m_actor != null && m_actionBar != null)
        {
            // Moves the action bar to its parent's origin every frame, so the spawn offset only
            // applies until the first Update.
            m_actionBar.transform.localPosition = Vector3.zero;
            if (m_actor.IsBeignRaised() && m_actor.IsDead())
            {
                if (!m_isShowingActionBar)
                    m_actionBar.Show();
                    

                m_isShowingActionBar = true;
                m_actionBar.SetValue(m_actor.SelfRaiseProgress);
            }
            else
            {
                // Hide runs on every frame the hero is not being raised, while Show runs only on
                // the change to shown.
                m_actionBar.Hide();
                m_isShowingActionBar = false;
            }
        }

		if(m_playerMainBars != null)
		{
			if (m_actor != null)
			{
				m_playerMainBars.SetInvincible(m_actor.IsInvulnerable());
				m_playerMainBars.SetSupers (m_actor.GetChargeSuper ());
			}
			
			if(m_life != null)
			{
				if(m_life.IsDead())
				{
					m_playerMainBars.Hide();
				}
				else
				{
					m_playerMainBars.Show();
				}
				
				m_playerMainBars.SetLife(m_life.GetLifePercent());
			}
		}
    }

	public void Hide()
    {
        if (m_actionBar != null)
            m_actionBar.Hide();

		if(m_playerMainBars != null)
			m_playerMainBars.Hide();

		// Turning off the component stops Update, so the bars stay hidden; after Show, the next
		// Update shows the main bars again if the hero is alive.
		enabled = false;
	}

	public void Show()
	{
		enabled = true;
	}

	public void SetCooldownTime(float time)
	{
		m_playerMainBars.SetCooldownTime(time);
	}
}
