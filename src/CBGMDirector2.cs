/*
 * Chooses and runs background music and network audio cues. One director is held in a static field
 * and reacts to loading-screen and level-load events. It maps the scene and match state to a theme
 * component among its children and hands it to StartTheme(CBaseMusicalTheme), which ends the old
 * theme first. Gameplay levels also load a matching CMixDirector snapshot. Cues are sent as RPCs,
 * and only by the server.
 */
using UnityEngine;


public class CBGMDirector2 : CCriticalComponent
{

    public static CBGMDirector2 m_instance;

    public CBaseMusicalTheme m_currentTheme;
    public bool m_debug = false;
    /// <summary>
    /// Last cue this peer started through RPC_BeginCue; it is empty until the first one.
    /// </summary>
    private string m_currentCue;

    protected void Start()
    {
        if (m_instance == null)
        {
            m_instance = this;
            BackEndEvents.OnLoadingScreenLoaded.Register(LoadingScreenTheme);
            BackEndEvents.OnBackEndLevelLoaded.Register(BackEndLevelLoaded);
        }
        else
        {
            Destroy(this);
        }
    }

	private void LoadingScreenTheme() {
        CBGMDirector2.StartTheme<CLoadingScreenTheme>();
	}

    protected void BackEndLevelLoaded(string p_levelName)
    {
		// The work runs 0.1 s later through CallAsync. Without a match controller nothing happens,
		// menu scenes included, because that check comes before the scene-name checks.
		CallAsync (0.1f, new AsyncOp(() => {

			int bl = 0;
			string ar = string.Empty;
			CMatchController matchController = CMatchController.GetInstance();
			if (matchController == null)
			{
				return; 
			}
			
			if (p_levelName == "LoadingScene")
			{
				CBGMDirector2.StartTheme<CLoadingScreenTheme>();
				return;
			} 
			else if (p_levelName == "MainMenu")
			{
				CBGMDirector2.StartTheme<CMainMenuTheme>();
				return;
			} 
			else if (p_levelName == "Scoreboard")
			{
				CBGMDirector2.StartTheme<CScoreboardTheme>();
				return;
			} 
			else if (matchController.IsInMatch() == false)
			{
				Debug.Log("O que fazer quando eu carrego o level \"" + p_levelName + "\"???");
				return;
			}

			// Fixed play-throughs use the zero-based current block plus one, so block 0 picks
			// theme block 1. Integer Random.Range excludes its upper bound, so the area is one of
			// the three codes and the block is 1 or 2. Any other play-through leaves an empty code
			// and block 0.
			switch (matchController.PlayThru) {
				case EPlayThru.ARCANE_KINGDOM:
					ar = "AK";
					bl =  matchController.GetCurrentBlock() + 1;
					break;
				case EPlayThru.CANNIBAL_KINGDOM:
					ar = "CK";
					bl = matchController.GetCurrentBlock() + 1;
					break;
				case EPlayThru.DMT:
					ar = "DT";
					bl =  matchController.GetCurrentBlock() + 1;
					break;
				case EPlayThru.DM_MODE:
				case EPlayThru.INFINITE_DUNGEON:
					ar = new string[] { "DT", "AK", "CK"}[Random.Range(0, 3)];
					bl = Random.Range(1, 3);
					break;
			}

            // The snapshot name is built from the area, for example "Gameplay_AK", and
            // CMixDirector matches it ignoring case.
            if (matchController.IsLastLevel)
			{
                CBGMDirector2.StartBossTheme(ar);
			} 
			else
			{
                CBGMDirector2.StartTheme(ar, bl);
			}

            CMixDirector.LoadMainSnapshot("Gameplay_" + ar);

		}));
    }

	protected static void StartBossTheme(string p_areaCode)
    {
        if (m_instance == null)
        {
            Debug.LogError("NÃ£o existe uma instÃ¢ncia do CBGMDirector2 disponÃ\u00ADvel.");
            return;
        }

        CBaseBossTheme[] componentsInChildren = m_instance.GetComponentsInChildren<CBaseBossTheme>();
        // Only the argument is upper-cased, so a theme matches only if its m_areaCode is stored in
        // upper case. The first match in child order wins, and the block lookup below works the
        // same way.
        p_areaCode = p_areaCode.ToUpper();

        foreach (CBaseBossTheme theme in componentsInChildren)
        {
            if (theme.m_areaCode == p_areaCode)
            {
                CBGMDirector2.StartTheme(theme);
                return;
            }
        }
        Debug.Log("Could not find boss theme for area " + p_areaCode);
    }

	protected static void StartTheme(string p_areaCode, int p_blockNumber)
    {
        if (m_instance == null)
		{
            Debug.LogError("NÃ£o existe uma instÃ¢ncia do CBGMDirector2 disponÃ\u00ADvel.");
            return;
		}

        CBaseBlockTheme[] componentsInChildren = m_instance.GetComponentsInChildren<CBaseBlockTheme>();
        p_areaCode = p_areaCode.ToUpper();

        foreach (CBaseBlockTheme theme in componentsInChildren)
        {
            if (theme.m_areaCode == p_areaCode && theme.m_blockNumber == p_blockNumber)
            {
                CBGMDirector2.StartTheme(theme);
				return;
            }
        }
        Debug.Log("Could not find theme for area " + p_areaCode + ", block " + p_blockNumber);
    }

	protected static void StartTheme<T>() where T: CBaseMusicalTheme
    {
        if (m_instance == null)
        {
            Debug.LogError("Nao existe uma instancia do CBGMDirector2 disponivel.");
            return;
        }

        CBaseMusicalTheme theme = (CBaseMusicalTheme) m_instance.GetComponentInChildren<T>();

        if (theme == null)
        {
			Debug.Log("Could not find theme of type " + typeof(T).Name);
            return;
        }

        Debug.Log("Starting theme " + typeof(T).Name);
        CBGMDirector2.StartTheme(theme);
    }

    protected static void StartTheme(CBaseMusicalTheme p_theme)
    {
        // Re-selecting the playing theme does nothing, so a new level in the same area keeps the
        // music going. A null theme stops the current one and leaves none playing.
        if (m_instance.m_currentTheme == p_theme)
        {
            return; 
        }

        if (m_instance.m_currentTheme != null)
        {
            m_instance.m_currentTheme.EndTheme();
            m_instance.m_currentTheme.enabled = false;
        }

        m_instance.m_currentTheme = p_theme;

        if (p_theme != null)
        {
            p_theme.m_bgmDirector = m_instance;
            p_theme.enabled = true;
            p_theme.StartTheme();
        }
    }
	
    public static bool IsDebugging()
    {
        return m_instance.m_debug;
    }
	
	public string GetCurrentCue()
	{
		return m_instance.m_currentCue;
	}
	
	public void BeginCue(string p_localCue, string p_remoteCue)
	{
		// Clearing this view's buffered RPCs first means late joiners get only the newest cue. The
		// local cue goes to the server, and the remote cue is buffered for everyone else.
		Network.RemoveRPCs(networkView.viewID);
		GenericBeginCue(p_localCue, RPCMode.Server);
		GenericBeginCue(p_remoteCue, RPCMode.OthersBuffered);
	}

    public void BeginCue(string p_cue)
    {
        Network.RemoveRPCs(networkView.viewID);
        GenericBeginCue(p_cue, RPCMode.AllBuffered);
    }

    private void GenericBeginCue(string p_cue, RPCMode p_rpcMode)
    {
        // Only the server sends cues; on any other peer the call does nothing.
        if (CNetwork.IsServer() == false)
        {
            return;
        }        
		
		CNetwork.Call("RPC_BeginCue", this, p_rpcMode, p_cue);
    }

    [CriticalRPC]
    protected void RPC_BeginCue(string p_cue)
    {
        if (p_cue == m_currentCue)
        {
            return;
        }
		
        // A repeated cue is ignored. The new cue starts before the old one ends, and it is
        // recorded even if CFMODManager reported failure.
        bool succes = CFMODManager.BeginCue(p_cue);

        if (IsDebugging())
        {
            Debug.LogError("Trying to play cue " + p_cue + "... " + (succes ? "Success!" : "Failure :-("));
        }

        if (string.IsNullOrEmpty(m_currentCue) == false)
        {
            CFMODManager.EndCue(m_currentCue);
        }

        m_currentCue = p_cue;
    }
}
