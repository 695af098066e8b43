/*
 * Drives an enemy's floating life bar. Start finds the owning CActor up the hierarchy, hides the
 * HUD at once, gives its GameObject to the actor's effect engine and registers elite enemies with
 * the elite bar. While active, each frame copies the life percentage into the bar and fades the
 * HUD in only when the enemy is alive and hurt. SetVisible turns this on or off.
 */
using UnityEngine;


public class CEnemyHUD : MonoBehaviour {
    CGPLife m_life;
    CActor m_actor;
    public CBar m_enemylifeFill;
    CWidget m_hud;
    
    
    bool m_showing = true;
    bool m_active = true;

	
	// Use this for initialization
	void Start () {
        m_actor = CUnityUtils.GetComponentInParents<CActor>(gameObject);
        m_life = m_actor.GetComponent<CGPLife>();
		m_hud = GetComponent<CWidget>();
		if (m_hud != null) 
		{ 
			// A zero-length fade hides it at once, matching m_showing being set false just after.
			m_hud.FadeOut(0.0f);
		}
		m_showing = false;

		if(m_actor != null)
		{
			CBaseEffectEngine cbas = m_actor.GetComponent<CBaseEffectEngine>();
			if(cbas)
			{
				cbas.SetHudGameObject(this.gameObject);
			}

			CEnemyActor enemy = m_actor as CEnemyActor;
			if(enemy != null)
			{
				bool isElite = enemy.IsElite();
				if(isElite == true)
				{
					CEliteBar.SetElite(enemy);
				}
			}
		}
	}

    public void SetVisible(bool p_toggle)
    {
        if (m_hud == null)
            return;
        m_active = p_toggle;
        m_showing = p_toggle;
        if (m_active == true)
        {
            m_hud.FadeIn(0.5f);
        }
        else
        {
            m_hud.FadeOut(0.5f);
        }
    }
	// Update is called once per frame
	void Update ()
    {    
        if(m_hud == null)
            return;
        if (m_life == null || m_enemylifeFill == null)
        {
            m_hud.FadeOut(0.5f);
            return;
        }

        if (m_active == true)
        {
            m_enemylifeFill.Value = m_life.GetLifePercent();
            if (m_life.IsDead())
            {
                m_enemylifeFill.Value = 0f;
            }
            // For example, an enemy alive at 40% shows the HUD, while full life or death hides it.
            // A fade starts only when this result differs from m_showing.
            bool m_bool = !m_life.IsDead() && m_life.GetLifePercent() < 1;
            if (m_bool != m_showing)
            {
                if (m_bool == true)
                    m_hud.FadeIn(0.5f);
                else
                    m_hud.FadeOut(0.5f);
                m_showing = m_bool;
            }
        }
        else
        {
            m_hud.SetActivity(false);
        }
    }
}
