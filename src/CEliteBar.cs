/*
 * Shows the health bar, name and type title of the current elite enemy, and supplies random names
 * for elites. The first SetElite call fills four static name lists from localized text split on
 * '|'. On the server, SetElite broadcasts the actor's name and elite type through SetEliteNameRPC,
 * which binds the actor and its life component on every peer and fills the labels. Update then
 * copies life into the fill bar and fades the HUD when visibility changes. GetRandomName expects
 * the lists to have been loaded by SetElite.
 */
using UnityEngine;
using System.Collections.Generic;

public class CEliteBar : CCriticalComponent
{

    #region members

    static bool m_loaded = false;
    static List<string> m_prefixes = null;
    static List<string> m_firstNames = null;
    static List<string> m_nicknames = null;
    static List<string> m_lastNames = null;

    static CEliteBar m_instance = null;

    private CEnemyActor m_actor = null;

    private CGPLife m_life = null;

    public CWidget m_hud = null;
    public CBar m_enemylifeFill = null;
    public CLabel m_nameLabel = null;
    public CLabel m_typeLabel = null;

    /// <summary>
    /// Starts true, so the first Update without an actor fades the HUD out.
    /// </summary>
    private bool m_showing = true;
    public float m_fadeInTime = 0.5F;

    #endregion members


    #region methods

    // Use this for initialization
    void Start()
    {
        m_instance = this;
        // Stores the singleton, then loads the name lists while clearing any elite.
        SetElite(null);
    }

    // Update is called once per frame
    void Update()
    {
        if (m_actor != null)
        {
            if (m_life != null)
            {
                if (m_enemylifeFill != null)
                {
                    m_enemylifeFill.Value = m_life.GetLifePercent();
                    // Below 5% the bar shows empty.
                    if (m_enemylifeFill.Value < 0.05f)
                        m_enemylifeFill.Value = 0;
                }

                bool dontHide = !m_life.IsDead();

                //Hay que considerar que el gameMaster no va a ver la barra.
                if (CNetwork.IsServer())
                    dontHide = !m_actor.IsDMPossessed();

                if (dontHide != m_showing)
                {
                    if (m_life.IsDead() && m_enemylifeFill != null)
                        m_enemylifeFill.Value = 0;

                    if (m_hud != null)
                    {
                        if (dontHide)
                            m_hud.FadeIn(m_fadeInTime);
                        else
                            m_hud.FadeOut(m_fadeInTime);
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
                    m_hud.FadeOut(0.001f);

                m_showing = false;
            }
        }
    }


    /// <summary>
    /// Splits names on '|' and appends each non-empty piece to list. For example, "A||B|" adds "A"
    /// and then "B", and skips the empty piece between the two bars.
    /// </summary>
    public static void CropNames(List<string> list, string names)
    {
        int p = 0;
        int len = 0;

        while (p < names.Length)
        {
            while (len < names.Length && names[len] != '|')
                ++len;

            if ( len - p > 0 )
                list.Add(names.Substring(p, len - p));

            // Steps past the separator; p and len are equal at the start of each piece.
            p = ++len;
        }
    }

    public static void SetElite(CEnemyActor actor)
    {
        if (!m_loaded)
        {
            m_loaded = true;
            m_prefixes = new List<string>();
            CropNames(m_prefixes, CRosettaStone.GetText("NamePrefixes"));
            m_firstNames = new List<string>();
            CropNames(m_firstNames, CRosettaStone.GetText("FirstNames"));
            m_nicknames = new List<string>();
            CropNames(m_nicknames, CRosettaStone.GetText("Nicknames"));
            m_lastNames = new List<string>();
            CropNames(m_lastNames, CRosettaStone.GetText("LastNames"));
        }

        if (m_instance != null)
        {
            m_instance.m_actor = actor;

			// Only the server broadcasts. On other peers the actor is set locally here, and the
			// life component and labels arrive through the RPC.
			if( m_instance.m_actor != null )
			{
				if( CNetwork.IsServer() )
				{
					CNetwork.Call( "SetEliteNameRPC", m_instance, RPCMode.All, new object[] { m_instance.m_actor.Name, m_instance.m_actor, m_instance.m_actor.EliteType } );
				}
			}
		}
    }

    [CriticalRPC]
    protected void SetEliteNameRPC( string name, CActor actor, EEliteType eliteType )
    {
        // Renames the actor's GameObject so every peer uses the same name.
        actor.name = name;
        m_instance.m_actor = (CEnemyActor)actor;
        m_instance.m_life = actor.GetComponent<CGPLife>();

        if( m_instance.m_nameLabel != null )
			m_instance.m_nameLabel.TextCode = "<" + name;
				
		if( m_instance.m_typeLabel != null )
			m_instance.m_typeLabel.TextCode = eliteType.ToString() + "_TITLE";
	}

    public static string GetRandomName()
    {
        string s = string.Empty;

        // Builds the name from a prefix (5% chance), a first name, a quoted nickname (15% chance)
        // and a last name. Single spaces go only between the parts present.
        if (Random.value <= 0.05f && m_prefixes.Count > 0)
            s += m_prefixes[Random.Range(0, m_prefixes.Count)];

        if (m_firstNames != null && m_firstNames.Count > 0)
            s += (s.Length > 0 ? " " : string.Empty) + m_firstNames[Random.Range(0, m_firstNames.Count)];

        if (Random.value <= 0.15f && m_nicknames.Count > 0)
            s += (s.Length > 0 ? " " : string.Empty) + "\"" + m_nicknames[Random.Range(0, m_nicknames.Count)] + "\"";

        if( m_lastNames != null && m_lastNames.Count > 0 )
            s += (s.Length > 0 ? " " : string.Empty) + m_lastNames[Random.Range(0, m_lastNames.Count)];

        return s;
    }
    #endregion methods
}
