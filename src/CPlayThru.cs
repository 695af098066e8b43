/**
 * Classe que representa os diferentes play thrus
 * disponíveis no jogo, devendo esses variar por modos de jogo.
 **/
using System;
using System.Collections.Generic;

/// <summary>
/// Wraps one EPlayThru value and supplies its level list, its block start keys and the set of
/// playable playthrus; equality goes by the enum value.
/// </summary>
public class CPlayThru
{
	/// <summary>
	/// Play thru atual
	/// </summary>
	private EPlayThru m_playThru;
    
	/// <summary>
	/// Set o play thru
	/// </summary>
	/// <param name="playThru">Tipo do play thru.</param>
	public CPlayThru (EPlayThru playThru)
	{
		this.m_playThru = playThru;
	}

    /// <summary>
    /// Get the type of playthru
    /// </summary>
	public EPlayThru GetPlayThruType()
	{
		return m_playThru;
	}
	
	public string GetBlockStartString (int currentBlock)
	{
         // From block 1 on, DM mode builds the key from the DM commander's name. Cannibal Kingdom
         // block 2 gets an empty string, and the infinite dungeon appends the serialized current
         // floor. Otherwise the block is shown one-based, e.g. ARCANE_KINGDOM at block 0 gives
         // ARCANE_KINGDOM_1_START.
         if (m_playThru == EPlayThru.DM_MODE && currentBlock >= 1)
         {
             EDMCommander commander = CDMMain.GetDMModule<CDMMain>().GetDMActor().GetComponent<CDMCommanderSystem>().m_commander;
 
             return "BOSS_" + commander.ToString().ToUpper() + "_START";
         }

        if (m_playThru == EPlayThru.CANNIBAL_KINGDOM && currentBlock == 2)
            return string.Empty;

        if (m_playThru == EPlayThru.INFINITE_DUNGEON)
            return string.Empty + m_playThru + "_" + CInfiniteDungeon.GetCurrentFloorSerialize();

		return string.Empty + m_playThru + "_" + (currentBlock + 1) + "_START";
	}
	
	/// <summary>
	/// Retorna lista de nomes de fases por cada bloco
	/// </summary>
	/// <returns>Nomes das fases.</returns>
	public IList<string> GetLevels ()
	{
		// Returns a new list on each call, in block order; an enum value without a case is logged
		// and throws NotImplementedException.
		switch (m_playThru)
		{
		    case EPlayThru.ARCANE_KINGDOM:
		        return new List<string>()
		        {
		            "Alpha-Arcane-Block1 [Build]",
		            "Alpha-Arcane-Block2 [Build]",
		            "Arcane Kingdom Boss"
		        };

            case EPlayThru.CANNIBAL_KINGDOM:
                return new List<string>()
                {
                    "Cannibal B01 Build",
                    "Cannibal B02 Build",
                    "DinoRide",
                    "Cannibal Kingdom Boss"

                };
            case EPlayThru.DMT:
				return new List<string>()
				{
					"DMTBlock01",
					"DMTBlock02",
					"DMTBossLevel"
				};
            case EPlayThru.INFINITE_DUNGEON:
                return new List<string>()
                {
                    "InfiniteDungeon"
                    
                };
            case EPlayThru.DM_MODE:
                return new List<string>()
                {
                    "DMModeMainLevel",
                    "DMModeBossLevel"
                };
			    
		    default:
		        UnityEngine.Debug.Log("Valor: " + m_playThru);
                throw new NotImplementedException();
		}
	}

	public bool IsLastLevel (int currentLevel)
	{
        if (m_playThru == EPlayThru.INFINITE_DUNGEON)
        {

            return false;
        }
        else
        {
            // With Cannibal Kingdom's four levels, block 3 is the last, since 3 + 1 >= 4.
            return currentLevel + 1 >= this.GetLevels().Count;
        }
    }
	
	public override bool Equals (object obj)
	{
		// Compares enum values, so the fresh instances returned by the static properties below
		// equal one another; use Equals, not ==.
		CPlayThru p = obj as CPlayThru;
		if (p != null)
			return p.m_playThru == this.m_playThru;
		else 
			return false;
	}
	
	public override int GetHashCode ()
	{
		return m_playThru.GetHashCode();
	}
	
	public override string ToString ()
	{
		return m_playThru.ToString();
	}

		/// <summary>
		/// Always playable regardless of owned bundles; the settings screen's index mapping relies
		/// on this order.
		/// </summary>
		static IList<CPlayThru> s_playablePlaythrus = new List<CPlayThru> ()
		{
			new CPlayThru (EPlayThru.DMT),
			new CPlayThru (EPlayThru.DM_MODE)
		};

		/// <summary>
		/// Retorna todos os playthrus atualmente jogáveis, de
		/// acordo com o pacote do jogador
		/// </summary>
		public static IList<CPlayThru> GetAllPlayablePlaythrus()
		{
			// Copied so callers can't alter the base list; the playthrus of each owned bundle are
			// appended in bundle order.
			var ret = new List<CPlayThru> (s_playablePlaythrus);

			var bundles = CIGSOffersRepository
				.GetInstance().PassportRepository.GetAllPassportBundles();

			foreach (IPassportBundle b in bundles)
			{
				if (b.IsOwned)
				{
					ret.AddRange(b.PlayThrus);
				}
			}

			return ret;
		}

	#region Get PlayThrus

	public static CPlayThru ARCANE_KINGDOM
	{
		get
		{
			// Each read creates a new instance.
			return new CPlayThru (EPlayThru.ARCANE_KINGDOM);
		}
	}

	public static CPlayThru DM_MODE
	{
		get
		{
			return new CPlayThru (EPlayThru.DM_MODE);
		}
	}


    public static CPlayThru CANNIBAL_KINGDOM
    {
        get
        {
            return new CPlayThru(EPlayThru.CANNIBAL_KINGDOM);
        }
    }

	public static CPlayThru DMT
	{
		get
		{
			return new CPlayThru (EPlayThru.DMT);
		}
	}
	
	public static CPlayThru INFINITE_DUNGEON
	{
		get
		{
			return new CPlayThru (EPlayThru.INFINITE_DUNGEON);
		}
	}

	#endregion
}
