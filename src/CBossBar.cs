/*
 * Keeps one boss health HUD in step with an assigned actor. SetBoss is static and writes into the
 * instance stored in Awake, so it does nothing before that. Each frame, Update copies the actor's
 * life percentage into the fill bar and fades the HUD in or out when the actor's alive state
 * changes. It hides the HUD almost at once when no actor is set.
 */
using UnityEngine;

public class CBossBar : MonoBehaviour
{
    static CBossBar m_instance = null;
	private bool m_showing = false;
	private CActor m_actor = null;
	private CGPLife m_life = null;
	public CWidget m_hud = null;
	public CBar m_enemylifeFill = null;
	public CBar m_enemylifeBkg = null;
	public CLabel m_nameLabel = null;
	public float m_fadeInTime = 0.5F;
			
	public static void SetBoss( CActor actor )
	{
		if( actor != null && m_instance != null )
		{
			string tPath = string.Empty;
			float tScale = 1.0f;
			
			// Resets both the fill bar and the background bar to unit scale.
			m_instance.m_enemylifeFill.m_scaleXY = m_instance.m_enemylifeBkg.m_scaleXY = tScale;

			m_instance.m_actor = actor;
		
			// The label shows the actor's runtime type name as its text code.
			m_instance.m_nameLabel.TextCode = actor.GetType().ToString();

			m_instance.m_life = actor.GetComponent<CGPLife>();
		}
	}
	
	void Awake()
	{
		m_instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		if( m_actor == null )
			SetBoss( null );
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( m_actor != null )
		{
            if (m_life != null )
            {
                if ( m_enemylifeFill != null )
                {
                    m_enemylifeFill.Value = m_life.GetLifePercent();
                    // Values under 3% snap to empty, so a nearly dead boss shows no sliver.
                    if (m_enemylifeFill.Value < 0.03f)
                        m_enemylifeFill.Value = 0;
                }
             
                bool dontHide = !m_life.IsDead();
			
                // Fading only when the state changes keeps FadeIn and FadeOut from restarting
                // every frame.
                if (dontHide != m_showing)
			    {
                    if(m_life.IsDead() && m_enemylifeFill != null )
				        m_enemylifeFill.Value = 0;
				
                    if (m_hud != null)
				    {
                        if( dontHide )
                            m_hud.FadeIn( m_fadeInTime );
                        else
                            m_hud.FadeOut( m_fadeInTime );
				    }

                    m_showing = dontHide;
			    }
            }
            else if (m_enemylifeFill != null)
		        m_enemylifeFill.Value = 0;
		}
		else
		{
			if (m_enemylifeFill != null)
		        m_enemylifeFill.Value = 0;
			
			if (m_showing)
			{
				if (m_hud != null)
				    m_hud.FadeOut( 0.001f );
					
				m_showing = false;
			}
		}
	}
}
