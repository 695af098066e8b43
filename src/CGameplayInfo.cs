/*
 * Per-seat record of gameplay results: the current hero and integer counters. CPartySystem sums
 * Coins into the party gold total, reads Hero to find player colliders, and sets Hero when a
 * player spawns.
 */
using UnityEngine;

public class CGameplayInfo {
	
	private CHeroActor m_hero; 
	private int m_coins;
	private int m_coinBonus;
	private int m_xpGain;
	private int m_damageDone;
	private int m_friendsRevived;
	private int m_downedCount;
	private int m_deaths;
	private int m_enemyKills;
	private int m_specialKills;
	private int m_eliteKills;
	private int[] m_itens = new int[3];
	/// <summary>
	/// Starts at 3 rather than zero.
	/// </summary>
	private int m_lastBlockSupers = 3;

	public CGameplayInfo ()
	{}
	
	/////////////////////////////
	// PROPRIEDADES
	/////////////////////////////
	
	public int LastBlockSupers {
		get {
			return this.m_lastBlockSupers;
		}
		set {
			m_lastBlockSupers = value;
		}
	}
	
	
	public CHeroActor Hero {
		get {
			return this.m_hero;
		}
		set {
			m_hero = value;
		}
	}
	
	public int XpGain {
		get {
			return this.m_xpGain;
		}
		set {
			m_xpGain = value;
		}
	}
	
	public int Coins {
		get {
			return this.m_coins;
		}
		set {
			m_coins = value;
		}
	}
	
	public int CoinsBonus {
		get {
			return this.m_coinBonus;
		}
		set {
			m_coinBonus = value;
		}
	}
	
	public int DamageDone {
		get {
			return this.m_damageDone;
		}
		set {
			m_damageDone = value;
		}
	}
	
	public int DownedCount {
		get {
			return this.m_downedCount;
		}
		set {
			m_downedCount = value;
		}
	}
	
	//Amigos reviviados
	public int FriendsRevived {
		get {
			return this.m_friendsRevived;
		}
		set {
			m_friendsRevived = value;
		}
	}
	
	public int Deaths {
		get {
			return this.m_deaths;
		}
		set {
			m_deaths = value;
		}
	}
	
	public int EnemyKills {
		get {
			return this.m_enemyKills;
		}
		set {
			m_enemyKills = value;
		}
	}
	
	public int SpecialKills {
		get {
			return this.m_specialKills;
		}
		set {
			m_specialKills = value;
		}
	}
	
	public int EliteKills {
		get {
			return this.m_eliteKills;
		}
		set {
			m_eliteKills = value;
		}
	}
	
	public int SheepsKilled {
		get;
		set;
	}
	
	public int BarrelsDestroyed {
		get;
		set;
	}
	
	public int FriendsDowned {
		get;
		set;
	}
	
	public int DownedByFriend {
		get;
		set;
	}
	
	public int PossessionKills {
		get;
		set;	
	}
}
