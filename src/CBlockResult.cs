/*
 * Accumulates the statistics of one block of play. Per-player arrays of three slots hold coins,
 * damage, kills, downs, deaths and revives, and single totals hold evil, laughs, damage sources,
 * kill doors and travelled distance. The Total properties sum a per-player array across its slots.
 * Results of successive blocks are merged with the + operator, which changes and returns its left
 * operand.
 */
using UnityEngine;

public class CBlockResult
{
    private EPlayThru m_playThru;
    private float m_blockTime = 0f;

    /// <summary>
    /// Each array holds one entry per player slot. The + operator reads indexes 0 to 2, so an array
    /// shorter than three set through a setter would throw there.
    /// </summary>
    private int[]
        m_coins = {0, 0, 0},
        m_damageDone = {0, 0, 0},
        m_enemyKills = {0, 0, 0},
        m_specialKills = {0, 0, 0},
        m_eliteKills = {0, 0, 0},
        m_sheepKills = {0, 0, 0},
        m_downedCount = {0, 0, 0},
        m_deaths = {0, 0, 0},
        m_friendRevives = {0, 0, 0};

    /// <summary>
    /// Names are not summed; a merge takes the right operand's array.
    /// </summary>
    private string[] m_profileName = new string[3];

    private int m_evil = 0;
    private int m_evilBonus = 0;
    private int m_laughs = 0;
    private int m_spellDamage = 0;
    private int m_possessionDamage = 0;
    private int m_monsterDamage = 0;

    private bool m_playersWon;

    public int KillDoors { get; set; }

    public void AddOpenedKillDoor(int p_doors)
    {
        KillDoors += p_doors;
        // Each door adds a random distance between 38 and 42, so opening 3 doors adds between 114
        // and 126 to TravelledDistance.
        TravelledDistance += p_doors * UnityEngine.Random.Range(38f, 42f);
    }

    public float TravelledDistance { get; set; }

    public EPlayThru PlayThru
    {
        set { m_playThru = value; }
        get { return m_playThru; }
    }
    public float BlockTime
    {
        get { return m_blockTime; }
        set { m_blockTime = value; }
    }

    public int[] Coins
    {
        set { m_coins = value; }
        get { return m_coins; }
    }

    public int[] DamageDone
    {
        set { m_damageDone = value; }
        get { return m_damageDone; }
    }

    public int[] EnemyKills
    {
        set { m_enemyKills = value; }
        get { return m_enemyKills; }
    }

    public int[] SpecialKills
    {
        set { m_specialKills = value; }
        get { return m_specialKills; }
    }

    public int[] EliteKills
    {
        set { m_eliteKills = value; }
        get { return m_eliteKills; }
    }

    public int[] SheepKills
    {
        set { m_sheepKills = value; }
        get { return m_sheepKills; }
    }

    public int TotalSheepKills
    {
        get
        {
            int total = 0;
            // Sums whatever array is currently set; for example {2, 0, 5} gives 7.
            foreach (int player in m_sheepKills)
            {
                total += player;
            }

            return total;
        }
    }

    public int TotalEliteKills
    {
        get
        {
            int total = 0;
            foreach (int player in m_eliteKills)
            {
                total += player;
            }

            return total;
        }
    }

    public int TotalEnemyKills
    {
        get
        {
            int total = 0;
            foreach (int player in m_enemyKills)
            {
                total += player;
            }

            return total;
        }
    }

    public int[] DownedCount
    {
        set { m_downedCount = value; }
        get { return m_downedCount; }
    }

    public int[] Deaths
    {
        set { m_deaths = value; }
        get { return m_deaths; }
    }

    public int[] FriendsRevived
    {
        set { m_friendRevives = value; }
        get { return m_friendRevives; }
    }

    public string[] ProfileName
    {
        set { m_profileName = value; }
        get { return m_profileName; }
    }

    public int TotalEvil
    {
        // Base evil plus bonus; for example 40 evil and 10 bonus give 50.
        get { return m_evil + m_evilBonus; }
    }

    public int Evil
    {
        set { m_evil = value; }
        get { return m_evil; }
    }

    public int EvilBonus
    {
        set { m_evilBonus = value; }
        get { return m_evilBonus; }
    }

    public int Laughs
    {
        set { m_laughs = value; }
        get { return m_laughs; }
    }

    public int SpellDamage
    {
        set { m_spellDamage = value; }
        get { return m_spellDamage; }
    }

    public int PossessionDamage
    {
        set { m_possessionDamage = value; }
        get { return m_possessionDamage; }
    }

    public int MonsterDamage
    {
        set { m_monsterDamage = value; }
        get { return m_monsterDamage; }
    }

    public bool PlayersWon
    {
        get { return m_playersWon; }
        set { m_playersWon = value; }
    }

    /// <summary>
    /// Adds b2 into b1 in place and returns b1, so total = total + block changes total's own
    /// object. A null operand is replaced by an empty result, so null + block returns a new result
    /// holding block's values.
    /// </summary>
    public static CBlockResult operator +(CBlockResult b1, CBlockResult b2)
    {
        if (b1 == null)
        {
            b1 = new CBlockResult();
        }

        if (b2 == null)
        {
            b2 = new CBlockResult();
        }

        // Every per-player array is summed slot by slot.
        for (int i = 0; i < 3; ++i)
        {
            b1.DamageDone[i] += b2.DamageDone[i];
            b1.EnemyKills[i] += b2.EnemyKills[i];
            b1.SpecialKills[i] += b2.SpecialKills[i];
            b1.EliteKills[i] += b2.EliteKills[i];
            b1.DownedCount[i] += b2.DownedCount[i];
            b1.Deaths[i] += b2.Deaths[i];
            b1.FriendsRevived[i] += b2.FriendsRevived[i];
            b1.Coins[i] += b2.Coins[i];
            b1.SheepKills[i] += b2.SheepKills[i];
        }
        b1.BlockTime += b2.BlockTime;
        b1.Evil += b2.Evil;
        // EvilBonus is replaced rather than summed, so the merged result keeps b2's bonus.
        b1.EvilBonus = b2.EvilBonus;
        b1.Laughs += b2.Laughs;
        b1.PossessionDamage += b2.PossessionDamage;
        b1.MonsterDamage += b2.MonsterDamage;
        b1.SpellDamage += b2.SpellDamage;
        b1.KillDoors += b2.KillDoors;
        b1.TravelledDistance += b2.TravelledDistance;

        // The merged result takes b2's names array itself, so after the merge both results refer
        // to one array.
        b1.ProfileName = b2.ProfileName;

        // PlayThru and PlayersWon are not merged and keep b1's values.
        return b1;
    }
}
