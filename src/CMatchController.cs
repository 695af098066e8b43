/*
 * Keeps the state of the current match on a singleton component that survives scene loads: the
 * chosen playthru, play mode, difficulty, challenges, current block, lives and block results. Most
 * changes go through guarded property setters. On the server, each change then reaches
 * OnMatchValueChanged, which sends the whole CMatch as JSON to the other machines, and they
 * replace their copy in UpdateCurrentMatch. The setters throw CCantChangePropertyDuringMatch
 * during gameplay, and CNeedResetMatch once a match has started, until ResetMatch or
 * ResetToDefaultMatch clears that flag. A loaded level that matches the current block starts
 * gameplay, and after the level barrier and the gameplay preparations finish, RPCBlockSyncReady is
 * broadcast; NextLevel then ends the block and advances.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Esse controller gerencia os estados da party.
/// </summary>
[RequireComponent(typeof(CNetworkComponent))]
public class CMatchController : CCriticalComponent
{
	/// <summary>
	/// Holds its own list of level names and hands it out only as a read-only view.
	/// </summary>
	private class CPlayThruInfo
	{
		private List<string> m_levels = new List<string>();
		
		public CPlayThruInfo(params string[] levels)
		{
			// Each argument becomes one entry, in the order given.
			for (int i = 0, n = levels.Length; i < n; i++)
				m_levels.Add(levels[i]);
		}
		
		public IList<string> GetLevels ()
		{
			return m_levels.AsReadOnly();
		}
	}
	
    /// <summary>
    /// State of one match, and the exact object the server sends as JSON. Json.NET builds it with
    /// the parameterless constructor and then assigns the public settable properties, so on clients
    /// the PlayThru setter rebuilds m_playThru.
    /// </summary>
    public class CMatch
    {
        private int m_difficultyLevel;
		private EPlayMode m_mode;
        private int m_currentBlock;
        private int m_currentLifes;
		private int m_challenges;
		private bool m_playTroughtEnded;
		private bool m_private;
		/// <summary>
		/// Defaults to Arcane Kingdom so that a match made with the parameterless constructor still
		/// has a level list.
		/// </summary>
		private CPlayThru m_playThru = CPlayThru.ARCANE_KINGDOM;

		public CMatch()
		{
		}
		
        public CMatch
			(EPlayThru level,
			IDifficultData dificulty,
			EPlayMode mode)
        {
			// Playthru, mode and level are set before ResetLifeTickets, which reads m_mode and
			// m_difficultyLevel to look up the starting lives.
			PlayThru = level;
			m_mode = mode;
			DifficultyLevel = dificulty.Level;
			this.ResetLifeTickets();
			m_challenges = 0;
        }
		
		public bool IsPrivate
		{
			get { return m_private; }
			set { m_private = value; }
		}
		
		public bool PlayThruEnded
		{
			set { m_playTroughtEnded = value; }
			get { return m_playTroughtEnded; }
		}
		
		public void ResetLifeTickets()
		{
			// Refills lives to the start value of the difficulty data for the current mode and
			// level, so callers must set both first.
			CurrentLifes = CDifficultySettings.GetInstance()
				.GetDifficultyData(m_mode, m_difficultyLevel)
				.GetStartLifes();
		}
		
		public int CurrentLifes
		{
			get
			{
				return m_currentLifes;	
			}
			set
			{
				m_currentLifes = value;
			}
		}
		
		public int DifficultyLevel
		{
			get
			{
				return m_difficultyLevel;	
			}
			set
			{
				m_difficultyLevel = value;
			}
		}
		
		public int Challenges
		{
			get { return m_challenges; }
			// Clamped to 0..3, so setting 5 stores 3 and -1 stores 0; the settings screen offers
			// exactly these four counts.
			set { m_challenges = Mathf.Clamp(value, 0, 3); }
		}
		
		public CPlayThru PlayThruObject
		{
			get
			{
				return m_playThru;
			}
		}
		
		public EPlayThru PlayThru
		{
			get
			{
				return m_playThru.GetPlayThruType();	
			}
			set
			{
				// Each assignment wraps the enum in a new CPlayThru, which PlayThruObject then
				// returns.
				m_playThru = new CPlayThru(value);
			}
		}
		
		public EPlayMode PlayMode
		{
			get
			{
				return m_mode;
			}
			set
			{
				m_mode = value;
			}
		}
		
		public int CurrentBlock
		{
			get
			{
				return m_currentBlock;	
			}
			set
			{
				m_currentBlock = value;
			}
		}
		
		public void ResetBlocks()
		{
			// Goes back to the first block and clears the ended flag; lives are left as they are.
			m_currentBlock = 0;
			m_playTroughtEnded = false;
		}
		
		public string GetCurrentLevel()
		{
			// The infinite dungeon always uses its single level; other playthrus index by the
			// current block, and a block past the end makes the list indexer throw.
			if (PlayThru == EPlayThru.INFINITE_DUNGEON)
				return PlayThruObject.GetLevels()[0];
			else
				return PlayThruObject.GetLevels()[m_currentBlock];
		}

		public bool IsLastLevel
		{
			// True on the final block, e.g. block 2 of Arcane Kingdom's three levels; never true
			// for the infinite dungeon.
			get { return PlayThruObject.IsLastLevel(m_currentBlock); }
		}
		
		public string NextLevel()
		{
			IList<string> levels;
			
			// The block counter advances before the lookup, even in the infinite dungeon where the
			// level stays the same.
			++m_currentBlock;
			levels = PlayThruObject.GetLevels();

            if (PlayThru == EPlayThru.INFINITE_DUNGEON)
            {
                return levels[0];
            }
			else 
            {

                // With Arcane Kingdom's three levels, moving from block 1 to 2 returns the boss
                // level; the next call reaches 3, marks the playthrough ended and throws
                // CMatchIsOver.
                if (m_currentBlock < levels.Count)
                {
                    
                    return levels[m_currentBlock];
                }
                else
                {
                    m_playTroughtEnded = true;
                    throw new CMatchIsOver();
                }
            }
		}
    }

    /// <summary>
    /// Set either by GetInstance or by Awake of the first instance to wake.
    /// </summary>
    private static CMatchController m_instance;

    private bool m_inMatch;

    /// <summary>
    /// Replaced whole by ResetToDefaultMatch and by each UpdateCurrentMatch received.
    /// </summary>
    private CMatch m_currentMatch;

    /// <summary>
    /// Set once the current block has synced. While it is set, newly connected players are sent
    /// RPCBlockSyncReady. It is cleared whenever gameplay is set to false.
    /// </summary>
    private bool m_blockStarted = false;
	
	private bool m_inGamePlay = false;

	private CBlockResult m_lastBlockResult = null;
	/// <summary>
	/// Sum of all block results since the last reset, built with CBlockResult's + operator; it is
	/// null right after a reset.
	/// </summary>
	private CBlockResult m_accumulatedBlockResult = null;

    bool m_playersWon = false;
	
	/// <summary>
	/// Raised the first time gameplay starts and cleared only by the two reset methods. While it is
	/// set, changing playthru, difficulty or challenges inside a match throws CNeedResetMatch.
	/// </summary>
	private bool m_matchStarted;
    private CMatchController()
    {
		// The default match is Arcane Kingdom in adventure mode at difficulty level 1.
		m_currentMatch = new CMatch
			(EPlayThru.ARCANE_KINGDOM,
			CDifficultySettings.GetInstance()
				.GetDifficultyData(EPlayMode.ADVENTURE_MODE, 1),
			EPlayMode.ADVENTURE_MODE);
    }

    /// <returns>The instance.</returns>
    public static CMatchController GetInstance()
    {
        // Creates a GameObject carrying this component only when no instance exists yet.
        if (m_instance == null)
        {
            GameObject g;

            g = new GameObject("_MatchController");

            m_instance = g.AddComponent<CMatchController>();
            g.networkView.stateSynchronization = NetworkStateSynchronization.Off;

        }

        return m_instance;
    }
	
	private static AsyncOp s_asyncOp;

	private void Awake()
	{
		if (m_instance == null)
        {
            m_instance = this;
		}
		
		// Kept across scene loads because one match spans several levels.
		DontDestroyOnLoad(gameObject);

        BackEndEvents.OnBackEndLevelLoaded.Register((lvl)=>
        {
            // Runs only on the server, inside a match whose playthrough hasn't ended. A loaded
            // level equal to the current block's level starts gameplay; any other level leaves it.
            if (CNetwork.IsServer() &&
				IsInMatch() &&
				PlayThruEnded() == false)
			{
                m_playersWon = false;

				if (GetCurrentLevel() == lvl)
				{
					IsInGamePlay = true;

					BackEndEvents.PosMatchBlockLoaded.Trigger();

					// Gameplay setup waits for the level barrier to complete before collecting the
					// gameplay preparations.
					CGameController.GetInstance().LevelBarrier()
					.OnCompletion = (r) =>
					{
						// Precisa esperar os módulos iniciarem a mecânica de jogo
						StartCoroutine(WaitForGameplayConstrains());
					};
				}
				else
				{
					IsInGamePlay = false;
				}
			}
        });

		BackEndEvents.OnPlayerConnected.Register((np) =>
			{
				// Players who connect after the block has synced get the sync RPC sent to them
				// alone.
				if (m_blockStarted)
					CNetwork.Call__ServerUseOnly("RPCBlockSyncReady", this, np);
			});
	}
	
	/// <summary>
	/// Passes a fresh bundle to the listeners of PrepareForGameplay and polls it every 0.1 seconds
	/// until it is ready. It then marks the block started, which broadcasts the sync.
	/// </summary>
	private IEnumerator WaitForGameplayConstrains()
	{
		CFutureBundle gamePlayConstrains = new CFutureBundle();
		
		BackEndEvents.PrepareForGameplay.Trigger(gamePlayConstrains);
		
		while (!gamePlayConstrains.IsReady)
		{
			yield return new WaitForSeconds(0.1f);
		}
		
		SetBlockStart(true);
	}
	
	/// <summary>
	/// Indica se é o último nível do play thru atual
	/// </summary>
	public bool IsLastLevel
	{
		get
		{
			return m_currentMatch.IsLastLevel;
		}
	}

	public bool IsInGamePlay
	{
		get
		{
			// Throws CNotInAMatch if the gameplay flag is still up while no match is running.
			if (!IsInMatch() && m_inGamePlay)
				throw new CNotInAMatch();
			
			return m_inGamePlay;
		}
		set
		{
			// Entering gameplay marks the match as started; leaving it clears the block sync flag.
			if (value)
				// Levanta a flag de que o match foi iniciado
				m_matchStarted = true;
			else
				m_blockStarted = false;
			
			// Network registration is redone only on an actual change made while in a match.
			if (m_inGamePlay != value && IsInMatch())
				CNetworkController.GetInstance().ReRegister();
				
			m_inGamePlay = value;
		}
	}

	public void OnMatchValueChanged()
	{
		// Server only: sends the full match as JSON with buffering, so other players get it,
		// including ones that connect later.
		if (CNetwork.IsServer())
			CNetwork.Call("UpdateCurrentMatch",
			    this, RPCMode.OthersBuffered, JsonConvert.SerializeObject(m_currentMatch));
	}
	
	[CriticalRPC]
	public void UpdateCurrentMatch(string match)
	{
		// Replaces the local match entirely instead of merging fields.
		m_currentMatch = JsonConvert.DeserializeObject<CMatch>(match);
	}

	public CPlayThru PlayThruObject
	{
		get
		{
			return m_currentMatch.PlayThruObject;
		}
	}
	
	public EPlayThru PlayThru
	{
		get { return m_currentMatch.PlayThru; }
		set
		{
			// Order matters. The setter rejects changes during gameplay, then rejects a real
			// change after the match started. It then derives PlayMode, which may reset difficulty
			// and challenges, and only after that stores the playthru and broadcasts again.
			if (IsInGamePlay)
				throw new CCantChangePropertyDuringMatch("Playthru");

			if (IsInMatch() && 
			    (m_currentMatch.PlayThru != value) &&
			    m_matchStarted == true)
				throw new CNeedResetMatch("PlayThru");
			
			// Each playthru implies a mode, e.g. INFINITE_DUNGEON selects INFINITY_MODE; a value
			// with no case leaves the mode as it is.
			switch (value)
			{
			    case EPlayThru.ARCANE_KINGDOM:
			    case EPlayThru.CANNIBAL_KINGDOM:
                case EPlayThru.DMT:
			        PlayMode = EPlayMode.ADVENTURE_MODE;
			        break;

			    case EPlayThru.INFINITE_DUNGEON:
			        PlayMode = EPlayMode.INFINITY_MODE;
			        break;

			    case EPlayThru.DM_MODE:
				    PlayMode = EPlayMode.DM_MODE;
				    break;
			}

			m_currentMatch.PlayThru = value;
			OnMatchValueChanged();

			BackEndEvents.MatchPlayThruChanged.Trigger(m_currentMatch.PlayThru);
		}
	}
	
	public EPlayMode PlayMode
	{
		get { return m_currentMatch.PlayMode; }
		set 
		{ 
			if (IsInGamePlay)
				throw new CCantChangePropertyDuringMatch("PlayMode");

			Debug.Log ("Setei playmode: " + value);
			// Difficulty and challenges are reset only when the mode actually changes, but the
			// broadcast below happens either way.
			if (m_currentMatch.PlayMode != value)
			{
				// Runs while the stored mode is still the old one, so the Challenges setter
				// applies its non-infinity checks instead of rejecting the change as outside
				// gameplay.
				if(value == EPlayMode.INFINITY_MODE)
                    this.Challenges = 0;

				m_currentMatch.PlayMode = value;
				// Each mode starts at a fixed level: 1 for adventure, 4 for DM and 0 for infinity.
				switch (value)
				{
					case EPlayMode.ADVENTURE_MODE:
						m_currentMatch.DifficultyLevel = 1;
						break;
					case EPlayMode.DM_MODE:
						m_currentMatch.DifficultyLevel = 4;
						break;
					case EPlayMode.INFINITY_MODE:
						m_currentMatch.DifficultyLevel = 0;
						break;
				}
				
				BackEndEvents.MatchDifficultyChanged
					.Trigger(DifficultyObject);
			}
			OnMatchValueChanged();
		}
	}

	public IDifficultData DifficultyObject
	{
		get
		{
			// Looked up on each read from the current mode and level rather than cached.
			return CDifficultySettings.GetInstance()
				.GetDifficultyData(PlayMode, m_currentMatch.DifficultyLevel);
		}
		set
		{
			// Outside infinity mode the level may change only between blocks, and the lives are
			// refilled for it.
			if (PlayMode != EPlayMode.INFINITY_MODE)
			{
				if (IsInGamePlay)
					throw new CCantChangePropertyDuringMatch("Difficulty");
				
				if (IsInMatch() && 
				    m_currentMatch.DifficultyLevel != value.Level &&
				    m_matchStarted == true)
					throw new CNeedResetMatch("Difficulty");

				// Lives are recomputed from the new difficulty level, so DifficultyLevel is
				// assigned first.
				m_currentMatch.DifficultyLevel = value.Level;
				m_currentMatch.ResetLifeTickets();
			}

			// In infinity mode the level may change only during gameplay, and the lives are kept.
			if (PlayMode == EPlayMode.INFINITY_MODE && !IsInGamePlay)
				throw new CCantChangePropertyOutsideGamePlay("Difficulty");
			
			Debug.Log ("SETEI PARA " + value.Level + " " + PlayMode);

			// Needed for the infinity path; in other modes this repeats the assignment above.
			m_currentMatch.DifficultyLevel = value.Level;
			OnMatchValueChanged();
			
			BackEndEvents.MatchDifficultyChanged
				.Trigger(DifficultyObject);
		}
	}

	public bool IsPrivateMatch
	{
		get { return m_currentMatch.IsPrivate; }
		set { m_currentMatch.IsPrivate = value; }
	}
	
	public string[] ChallengeNames
	{
		// Plain auto-property that is not part of the synced match.
		get; set;
	}

	public int Challenges
	{
		get
		{
			return m_currentMatch.Challenges;
		}
		set
		{
			// Same rules as DifficultyObject: between blocks outside infinity mode, and only
			// during gameplay inside it. The stored value is clamped by CMatch.
			if (PlayMode != EPlayMode.INFINITY_MODE)
			{
				if (IsInGamePlay)
					throw new CCantChangePropertyDuringMatch("Challenges");

				if (IsInMatch() &&
				    m_currentMatch.Challenges != value &&
				    m_matchStarted == true)
					throw new CNeedResetMatch("Challenges");
            
            }

			if (PlayMode == EPlayMode.INFINITY_MODE && !IsInGamePlay)
				throw new CCantChangePropertyOutsideGamePlay("Challenges");
            
			m_currentMatch.Challenges = value;
			OnMatchValueChanged();

			BackEndEvents.MatchChallengesChanged.Trigger
				(m_currentMatch.Challenges);
		}
	}
	
	public bool PlayThruEnded()
	{
		// The flag is set by CMatch.NextLevel when it runs past the last level.
		return m_currentMatch.PlayThruEnded;
	}
	

	/// <summary>
	/// Move para o próximo nível de acordo com a result enviado
	/// </summary>
	/// <returns>Próximo nível</returns>
	/// <param name="result">Resutado do nível anterior</param>
	public string NextLevel(CBlockResult result)
	{
		// Records the result and leaves gameplay before advancing, so EndBlock carries the index
		// of the block just played. If CMatch.NextLevel throws CMatchIsOver, the broadcast after
		// it is not reached.
		if (IsInMatch())
		{
			SetBlockResult(result);
			IsInGamePlay = false;
			BackEndEvents.EndBlock.Trigger(m_currentMatch.CurrentBlock);
			string res = m_currentMatch.NextLevel();
			OnMatchValueChanged();
			return res;
		}
		else 
		{
			// Outside a match this raises MatchEndedOnServer and then throws.
			BackEndEvents.MatchEndedOnServer.Trigger();
			throw new CNotInAMatch();			
		}
	}

	public void SetBlockResult(CBlockResult result)
	{
		// The last result is overwritten each time, while the accumulated one keeps growing.
		m_lastBlockResult = result;
		m_accumulatedBlockResult += result;
	}
	
	/// <summary>
	/// Indica se o jogador está jogando um match
	/// </summary>
	/// <returns><c>true</c> if in match; otherwise, <c>false</c>.</returns>
	public bool IsInMatch()
	{
		return m_inMatch;
	}
	
	/// <summary>
	/// Pega a cena do nível atual
	/// </summary>
	/// <returns>The current level.</returns>
	public string GetCurrentLevel()
	{
		// Throws CNotInAMatch outside a match instead of returning a level.
		if (IsInMatch())
			return m_currentMatch.GetCurrentLevel();
		else 
			throw new CNotInAMatch();
	}

	/// <summary>
	/// Informa que todos estão prontos para entrar na partida
	/// </summary>
	public void EnterMatch()
	{
		// Only the server sets m_inMatch and refills lives; every machine, the server included,
		// then receives InformStartMatch.
		if (CNetwork.IsServer())
		{
			m_inMatch = true;
		    m_currentMatch.ResetLifeTickets();
			CNetwork.Call("InformStartMatch", this, RPCMode.All);
		}
	}

	/// <summary>
	/// Informa que todos inciaram a partida
	/// </summary>
	[CriticalRPC]
	public void InformStartMatch()
	{
        Debug.Log("Recebi o match started");
		BackEndEvents.MatchStartedOnServer.Trigger();
	}

	/// <summary>
	/// Informa se estão saindo da partida
	/// </summary>
	public void QuitMatch()
	{
		// Does nothing on clients or when no match is running.
		if (CNetwork.IsServer() &&
			m_inMatch == true)
		{
			// m_inMatch is cleared first, so the IsInGamePlay setter skips network
			// re-registration.
			m_inMatch = false;
			IsInGamePlay = false;
			// Also sends InformRestartMatch to everyone before the quit message.
			ResetToDefaultMatch();

			CNetwork.Call("InformQuitMatch", this, RPCMode.All);
		}
	}
	
	/// <summary>
	/// Informa que a partida foi reiniciada
	/// </summary>
	[CriticalRPC]
	public void InformRestartMatch()
	{
        Debug.Log("Recebi o match restarted");
		BackEndEvents.MatchRestartedOnServer.Trigger();
	}
	
	/// <summary>
	/// Informa que todos sairam da partida
	/// </summary>
	[CriticalRPC]
	public void InformQuitMatch()
	{
        Debug.Log("Recebi o match quit");
		BackEndEvents.MatchQuitedOnServer.Trigger();
	}
	
	/// <summary>
	/// Retorna o block atual
	/// </summary>
	/// <returns>The current block.</returns>
	public int GetCurrentBlock()
	{
		return m_currentMatch.CurrentBlock;
	}
	
	private void SetBlockStart(bool val)
	{
		m_blockStarted = val;
		
		// Only a true value broadcasts, and RPCMode.All includes the server itself.
		if (m_blockStarted)
			CNetwork.Call("RPCBlockSyncReady", this, RPCMode.All);
	}

	[CriticalRPC]
	protected void RPCBlockSyncReady()
	{
		// BlockSyncReady is raised through CallAsync rather than directly inside the RPC.
		CallAsync(1, new AsyncOp(()=>
		{
			BackEndEvents.BlockSyncReady.Trigger();
		}));
	}

	public bool IsDMMachine()
	{
		// True only on the server of a DM mode match whose DM seat is allocated locally.
		return PlayThru == EPlayThru.DM_MODE 
			&& CNetwork.IsServer()
			&& CGameController.GetInstance().GetDmSeat().State == ESeatState.LOCAL_ALLOCATED;
	}
	
	public CRoomInfo GetRoomInfo()
	{
		// Snapshot of the room; the host name comes from the DM seat in DM mode and otherwise from
		// the first local player.
		CRoomInfo roomInfo = new CRoomInfo();
		CGameController gameController = CGameController.GetInstance();
        if (this.PlayMode == EPlayMode.DM_MODE)
        {
            Debug.Log("gameController.GetDmSeat() " + (gameController.GetDmSeat() == null ? " is NULL" : "not Null"));
            Debug.Log("gameController.GetDmSeat().Profile " + (gameController.GetDmSeat().Profile == null? " is NULL" : "not Null"));
            Debug.Log(gameController.GetDmSeat().Profile.ProfileName());

            roomInfo.HostName = gameController.GetDmSeat().Profile.ProfileName();
        }
		else
			roomInfo.HostName = gameController.GetFirstLocalPlayer().Profile.ProfileName();
		
		roomInfo.GameMode = this.PlayMode;
		roomInfo.PlayThru = this.PlayThru;
		roomInfo.DifficultyLevel = this.DifficultyObject.Level;
		// MaxSlots counts all game seats, while FullSlots counts only the occupied ones.
		roomInfo.MaxSlots = CGameController.GetInstance().GetAllGameSeats().Length;
		roomInfo.FullSlots = gameController.CountFullSlots();
		roomInfo.IsPrivate = this.IsPrivateMatch;
		roomInfo.IsInGamePlay = this.IsInGamePlay;
		
		return roomInfo;
	}
	
	

    
	#region PVP "API"

	public int GetCurrentLife ()
	{
		return m_currentMatch.CurrentLifes;
	}
	
	public void SetCurrentLifes (int val)
	{
		// Capped at K_TICKETS_CAP, so a request above the cap stores the cap; the result is
		// broadcast.
		m_currentMatch.CurrentLifes = Mathf.Min(val, CGlobalDesignVariables.K_TICKETS_CAP);
		OnMatchValueChanged();
	}
	
	public void ChangeTickets (int val)
	{
		// Adds val, which may be negative, without the cap that SetCurrentLifes applies.
		m_currentMatch.CurrentLifes += val;
		OnMatchValueChanged();
	}

	/// <summary>
	/// Pega o último resultado de um block
	/// </summary>
	/// <returns>The last block result.</returns>
	public CBlockResult GetLastBlockResult ()
	{
		return m_lastBlockResult;
	}

	/// <summary>
	/// Pega o resultado acumulado de todos os blocos da partida atual
	/// </summary>
	/// <returns>The accumulated block result.</returns>
	public CBlockResult GetAccumulatedBlockResult ()
	{
		return m_accumulatedBlockResult;
	}

	/// <summary>
	/// Resets the match.
	/// </summary>
    public void ResetMatch()
    {
        // Keeps playthru, mode, difficulty and challenges but returns to block 0 with full lives.
        // Clearing m_matchStarted lets the guarded setters change values again.
        m_currentMatch.ResetBlocks();
        m_currentMatch.ResetLifeTickets();
        m_accumulatedBlockResult = null;
        m_lastBlockResult = null;

        m_playersWon = false;
		
		m_matchStarted = false;
		
		if (CNetwork.IsServer())
			CNetwork.Call("InformRestartMatch", this, RPCMode.All);
		
		OnMatchValueChanged();
    }

    public void ResetToDefaultMatch()
    {
        // Unlike ResetMatch, this discards every setting and uses the parameterless CMatch
        // defaults.
        m_currentMatch = new CMatch();
		
        m_accumulatedBlockResult = null;
        m_lastBlockResult = null;

        m_playersWon = false;
		
		m_matchStarted = false;

		if (CNetwork.IsServer())
			CNetwork.Call("InformRestartMatch", this, RPCMode.All);

		OnMatchValueChanged();
    }
	
	/// <summary>
	/// Resets the current block.
	/// </summary>
	public void ResetBlock()
	{
		// Only rewinds the blocks; lives, results and the started flag stay as they are.
		m_currentMatch.ResetBlocks();
	}

    public bool PlayersWon
    {
        // Cleared by both resets and by every level load that the server handles inside a match.
        get { return m_playersWon; }
        set 
        {
            Debug.Log("PlayersWon = " + value);
            m_playersWon = value; 
        }
    }
	#endregion
}
