/*
 * Holds one player's lifetime statistics: counters, per-key usage tallies, completed playthroughs
 * and challenges, play time and achievement-linked kill totals, all built from the calls made on
 * it. Several derived values (career gold, completion percentage, items-unlocked strings) read
 * item data from the profile given to SetProfile, so that call must come before them. The
 * favourite-boss, monster, spell, hero, weapon and skill methods reduce their usage dictionaries
 * to a single key through GetHighestEntry. Play time is kept as a stored base plus the real time
 * elapsed since that base was last assigned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/*
 * CProfileStatistics
 * Contains various player specific, stats that can be displayed in the stats tab
 */
public class CProfileStatistics
{
    //adding completed challenges (to unlock items etc)
    public void AddCompletedChallenges(List<CDMChallenge> p_challenges)
    {
        // Challenges are stored by their ToString text, and a name already present is not added
        // again, so passing the same challenge twice still leaves one entry.
        foreach (CDMChallenge challenge in p_challenges)
        {
            //shouldn't happen, but skip empty entries
            if (challenge == null)
            {
                continue;
            }

            string challengeName = challenge.ToString();
            if (!this.ChallengesCleared.Contains(challengeName))
            {
                this.ChallengesCleared.Add(challengeName);
            }
        }
    }

    /// <summary>
    /// The profile set here is read with no null check by CalculateCarrerGold, GetGameCompletion
    /// and the items-unlocked strings, so it must be set before any of them runs.
    /// </summary>
    public void SetProfile(IProfile p_profile)
    {
        m_profile = p_profile;
    }

    /// <summary>
    /// Realtime at which TotalPlayTime was last assigned; stays 0 until the first assignment, so
    /// reads before that count from startup.
    /// </summary>
    private float m_enterTime;
    private float m_totalPlayTime;

    //completed games (do not include challenges), along with their difficulty levels
    public Dictionary<EPlayThru, List<int>> CompletedPlayThru { get; set; }

    public List<string> ChallengesCleared { get; set; }
    public int DMMMatchesPlayed { get; set; }
    public Dictionary<ECharacterClass, int> HeroUseCount { get; set; }
    public Dictionary<EWeaponTypes, int> WeaponUseCount { get; set; }
    public Dictionary<ESuperType, int> PotionSkillUseCount { get; set; }
    public int RegularMonstersKilled { get; set; }
    public int SpecialEliteMonstersKilled { get; set; }
    public int Deaths { get; set; }
    public int FriendsRevived { get; set; }
    public int DungeonsCleared { get; set; }
    public int BestInfinityDungeonRun { get; set; }

    //Individual player stats
    private IProfile m_profile;

    public int DMMMatchesWon_Heroes { get; set; }

    //note that we keep careergold stored (persistent) in this class so that we don't have to calculate it on the fly
    //which means that our calculateCareerGold function must be private and that's why the manual get/set
    private int m_careerGold;

    /// <summary>
    /// Becomes true on any CareerGold assignment, including zero, and nothing here sets it back to
    /// false.
    /// </summary>
    private bool m_careerGoldIsSet;

    /// <summary>
    /// A plain stored value; GetCarrerGold does not read it and recomputes gold from the profile
    /// instead.
    /// </summary>
    public int CareerGold
    {
        get
        {
            return m_careerGold;
        }
        set
        {
            m_careerGold = value;
            m_careerGoldIsSet = true;
        }
    }

    public bool CareerGoldIsSet() { return m_careerGoldIsSet; }

    public int SheepKilled { get; set; }
    public int BarrelsDestroyed { get; set; }
    public int FriendsDowned { get; set; }
    public int TimesDownedByFriends { get; set; }
    public int DMMMatchesWon_DM { get; set; }

    private int m_heroesKilled = 0;
    public int HeroesKilled
    {
        get
        {
            return m_heroesKilled;
        }
        set
        {
            // Each achievement fires only when an assignment crosses its threshold from below:
            // going from 49 to 51 unlocks only the 50-kill one, going from 0 straight to 300
            // unlocks all three, and setting 300 again unlocks nothing.
            if (m_heroesKilled < 1 && value >= 1)
            {
                CAchievement.GetAchievement(EAchievements.K_FIRST_BLOOD).Unlock(true);
            }
            if (m_heroesKilled < 50 && value >= 50)
            {
                CAchievement.GetAchievement(EAchievements.K_A_MATTER_OF_HYGIENE).Unlock(true);
            }
            if (m_heroesKilled < 300 && value >= 300)
            {
                CAchievement.GetAchievement(EAchievements.K_HEROCIDE).Unlock(true);
            }

            m_heroesKilled = value;
        }
    }

    private int m_heroesKilledByPossession = 0;
    public int HeroesKilledPossession
    {
        get
        {
            return m_heroesKilledByPossession;
        }
        set
        {
            // Fires only on the step from zero or less to one or more; later increases do not
            // repeat the unlock.
            if (m_heroesKilledByPossession < 1 && value > 0)
            {
                CAchievement.GetAchievement(EAchievements.K_YOU_WANT_SOMETHING_DONE_RIGHT).Unlock(true);
            }
            m_heroesKilledByPossession = value;
        }
    }

    public int CareerEvil { get; set; }
    public Dictionary<EDMCommander, int> BossUseCount { get; set; }
    public Dictionary<string, int> MonsterUseCount { get; set; }
    public Dictionary<string, int> SpellUseCount { get; set; }
    public Dictionary<ECharacterClass, List<EPlayThru>> CompletedPlayThruWithHero { get; set; }
    public Dictionary<ECharacterClass, int> HeroesWinDMModePerCharacter { get; set; }


    /// <summary>
    /// Starts at -1 so that any real floor number, including 0, counts as an improvement.
    /// </summary>
    private int m_infinityMaxFloorReached = -1;

    /* 
	 * Infinity Max Floor reached. -1 if infinity hasn't been complete
	 * 
	 */

    public int InfinityMaxFloorReached
    {
        get
        {
            return m_infinityMaxFloorReached;
        }
        set
        {
            // The setter only ever raises the stored value: setting 5 and then 3 leaves 5.
            if (value > m_infinityMaxFloorReached)
            {
                m_infinityMaxFloorReached = value;
            }
        }
    }

    public float TotalPlayTime
    {
        get
        {
            // Stored total plus the time since it was set: assigning 100 when realtime is 20 and
            // reading when realtime is 50 gives 130.
            return m_totalPlayTime + (Time.realtimeSinceStartup - m_enterTime);
        }
        set
        {
            m_totalPlayTime = value;
            // Restarts the elapsed-time clock, so time before this assignment is counted only
            // through the value passed in.
            m_enterTime = Time.realtimeSinceStartup;
        }
    }

    // This is the constructor implemetation
    public CProfileStatistics()
    {
        // Every collection starts empty rather than null, so the Add methods and lookups below can
        // use them straight away.
        CompletedPlayThru = new Dictionary<EPlayThru, List<int>>();
        ChallengesCleared = new List<string>();
        HeroUseCount = new Dictionary<ECharacterClass, int>();
        WeaponUseCount = new Dictionary<EWeaponTypes, int>();
        PotionSkillUseCount = new Dictionary<ESuperType, int>();
        BossUseCount = new Dictionary<EDMCommander, int>();
        SpellUseCount = new Dictionary<string, int>();
        MonsterUseCount = new Dictionary<string, int>();
        CompletedPlayThruWithHero = new Dictionary<ECharacterClass, List<EPlayThru>>();
        HeroesWinDMModePerCharacter = new Dictionary<ECharacterClass, int>();
    }

    #region Hero/Weapon/Skill Count

    /*
	 * 	Adding a use to the Character class		
	 */

    public void AddHeroUseCount(ECharacterClass p_characterClass)
    {
        int value;
        // A first use stores 1 and each later call adds one; the weapon, potion, boss, monster and
        // spell counters below follow the same pattern.
        if (HeroUseCount.TryGetValue(p_characterClass, out value))
        {
            HeroUseCount[p_characterClass] = value + 1;
        }
        else
        {
            HeroUseCount.Add(p_characterClass, 1);
        }
    }

    /*
	 * 	Adding a use to the weapon class		
	 */

    public void AddWeaponUseCount(EWeaponTypes p_weaponType)
    {
        int value;
        if (WeaponUseCount.TryGetValue(p_weaponType, out value))
        {
            WeaponUseCount[p_weaponType] = value + 1;
        }
        else
        {
            WeaponUseCount.Add(p_weaponType, 1);
        }
    }

    /*
	 * 	Adding a use to the Potion class		
	 */

    public void AddPotionSkillUseCount(ESuperType p_potionType)
    {
        int value;
        if (PotionSkillUseCount.TryGetValue(p_potionType, out value))
        {
            PotionSkillUseCount[p_potionType] = value + 1;
        }
        else
        {
            PotionSkillUseCount.Add(p_potionType, 1);
        }
    }

    /*
	 * 	Adding a use to the Boss class		
	 */

    public void AddBossUseCount(EDMCommander p_bossActor)
    {
        int value;
        if (BossUseCount.TryGetValue(p_bossActor, out value))
        {
            BossUseCount[p_bossActor] = value + 1;
        }
        else
        {
            BossUseCount.Add(p_bossActor, 1);
        }
    }

    /*
	 * 	Adding a use to the Monster class		
	 */

    public void AddMonsterUseCount(string p_monsterActor)
    {
        int value;
        if (MonsterUseCount.TryGetValue(p_monsterActor, out value))
        {
            MonsterUseCount[p_monsterActor] = value + 1;
        }
        else
        {
            MonsterUseCount.Add(p_monsterActor, 1);
        }
    }

    /*
	 * 	Adding a use to the Spell Card class		
	 */

    public void AddSpellUseCount(string p_spellCard)
    {
        int value;
        if (SpellUseCount.TryGetValue(p_spellCard, out value))
        {
            SpellUseCount[p_spellCard] = value + 1;
        }
        else
        {
            SpellUseCount.Add(p_spellCard, 1);
        }
    }
    #endregion

    //adding a completed game into the list
    public void AddCompletedPlayThru(EPlayThru playThru, int difficultIndex)
    {
        List<int> completedDifficulties = null;
        // Each playthrough keeps a list of difficulty indexes with no duplicates: recording level
        // 2 twice leaves one 2.
        if (this.CompletedPlayThru.TryGetValue(playThru, out completedDifficulties))
        {
            if (!completedDifficulties.Contains(difficultIndex))
            {
                completedDifficulties.Add(difficultIndex);
            }
        }
        else
        {
            completedDifficulties = new List<int>();
            completedDifficulties.Add(difficultIndex);
            this.CompletedPlayThru.Add(playThru, completedDifficulties);
        }
    }

    public void AddCompletedPlayThruWithHero(EPlayThru playThru, ECharacterClass hero)
    {
        List<EPlayThru> completedPlaythrus = null;
        Debug.Log("AddCompletedPlayThruWithHero " + playThru + ", " + hero);
        // The per-hero list of playthroughs ignores duplicates, but the DM_MODE win counter
        // further down increases on every call, repeats included.
        if (this.CompletedPlayThruWithHero.TryGetValue(hero, out completedPlaythrus))
        {
            if (!completedPlaythrus.Contains(playThru))
            {
                completedPlaythrus.Add(playThru);
            }
        }
        else
        {
            Debug.Log("First!");
            completedPlaythrus = new List<EPlayThru>();
            completedPlaythrus.Add(playThru);
            this.CompletedPlayThruWithHero.Add(hero, completedPlaythrus);
        }

        if (playThru == EPlayThru.DM_MODE)
        {
            int value = 0;
            if (HeroesWinDMModePerCharacter.TryGetValue(hero, out value))
            {
                HeroesWinDMModePerCharacter[hero] = value + 1;
            }
            else
            {
                HeroesWinDMModePerCharacter.Add(hero, 1);
            }
        }
    }


    // Gets the Gold gained over career to date. Calculated on the fly.

    public int GetCarrerGold()
    {
        // Always recomputed from the profile's items and gold; it ignores the stored CareerGold
        // value.
        return CalculateCarrerGold();
    }

    private int CalculateCarrerGold()
    {

        int money = 0;

        //adding up cost of all items
        List<IItemDescription> items = m_profile.GetAllItems();

        foreach (IItemDescription item in items)
        {
            // Items from a Steam bundle and initial items add nothing; every other owned item adds
            // its GoldCost, and the profile's current Gold is added at the end.
            if (item.Bundle.IsFromSteam)
            {
                continue;
            }

            //doesn't count initial items or steam items
            if (item.Initial == true)
                continue;

            money += item.GoldCost;

        }

        return money + this.m_profile.Gold;
    }

    //whether or not we've completed the given playthru and at the given difficulty
    public bool IsCompleted(EPlayThru p_playthru, int p_difficultyLevel)
    {
        List<int> difficulties = null;
        // A playthrough never recorded counts as not completed at any difficulty.
        if (!this.CompletedPlayThru.TryGetValue(p_playthru, out difficulties))
        {
            return false;
        }
        return difficulties.Contains(p_difficultyLevel);
    }

    public List<EPlayThru> GetCompletedPlaythrusPerHero(ECharacterClass hero)
    {
        List<EPlayThru> result = null;
        if (!CompletedPlayThruWithHero.TryGetValue(hero, out result))
        {
            // A missing hero gets a fresh empty list that is not stored, while a found list is the
            // stored one, so changing it alters these statistics.
            return new List<EPlayThru>();
        }

        return result;
    }

    public int GetGameCompletion()
    {
        //number of challenges unlocked
        //plus number of items unlocked
        //each thing is worth the same
        int firstScore, maxScore;
        // Initial items are taken off both the owned and the total counts so they do not earn
        // completion. For example, 10 challenges, 25 items with 5 initial and 12 DM items with 2
        // initial give 40; against 50 challenges, 105 items and 52 DM items the maximum is 200,
        // and 100 * 40 / 200 rounds to 20.
        int numberOfInitialItems = CItemController.GetInstance().GetInitialItems().Count;
        int numberOfInitialDMItems = CItemController.GetInstance().GetInitialDMItems().Count;
        firstScore = this.ChallengesCleared.Count +
            (m_profile.GetAllItems().Count - numberOfInitialItems) +
            (m_profile.GetAllDMItems().Count - numberOfInitialDMItems);
        maxScore = CDMChallengesManager.GetTotalChallenges() +
            (CItemController.GetInstance().GetAllItemsCount() - numberOfInitialItems) +
            (CItemController.GetInstance().GetAllDmItemsCount() - numberOfInitialDMItems);
        return Mathf.RoundToInt(100f * firstScore / maxScore);
    }

    public string GetHighestClearedDifficulty()
    {
        IList<IDifficultData> allDifficulties = CDifficultySettings.GetInstance().GetAllDifficulties(EPlayMode.ADVENTURE_MODE);
        // Only these three playthroughs are checked, and a difficulty survives only if it was
        // cleared in all of them.
        EPlayThru[] playthrus = new EPlayThru[] { EPlayThru.ARCANE_KINGDOM, EPlayThru.CANNIBAL_KINGDOM, EPlayThru.DMT };
        //filtering cleared difficulties in all playthrus
        foreach (EPlayThru thru in playthrus)
        {
            //for each playthru
            //get difficulties already played in that playthru
            List<int> playedDifficulties;
            if (!this.CompletedPlayThru.TryGetValue(thru, out playedDifficulties))
            {
                // A single uncleared playthrough ends the search with the not-available text,
                // before any filtering result is looked at.
                return "<N/A";
            }
            // Walks backwards so that RemoveAt does not shift entries not yet checked. For
            // example, levels cleared {0,1}, {1,2} and {1} against [0,1,2] leave only level 1.
            for (int i = allDifficulties.Count - 1; i >= 0; i--)
            {
                //kick out of list all difficulties the player hasn't played yet in this playthru
                if (!playedDifficulties.Contains(allDifficulties[i].Level))
                {
                    allDifficulties.RemoveAt(i);
                }
            }
        }
        if (allDifficulties.Count == 0)
        {
            return String.Empty;
        }
        // Returns whichever surviving difficulty comes first in the order GetAllDifficulties gave,
        // or an empty string when none survive.
        return allDifficulties[0].ToString();
    }

    public string GetItemsUnlockedString()
    {
        // Counts every owned item, initial ones included, unlike GetGameCompletion.
        return this.m_profile.GetAllItems().Count + "/" + CItemController.GetInstance().GetAllItemsCount();
    }

    public string GetDMItemsUnlockedString()
    {
        return this.m_profile.GetAllDMItems().Count + "/" + CItemController.GetInstance().GetAllDmItemsCount();
    }

    public string GetFavouriteBoss()
    {
        // NONE doubles as the result for an empty dictionary, so it is turned into the
        // not-available text.
        EDMCommander boss = GetHighestEntry<EDMCommander>(this.BossUseCount, EDMCommander.NONE);
        if (boss == EDMCommander.NONE)
        {
            return "<N/A";
        }
        return boss.ToString();
    }

    public string GetFavouriteMonster()
    {
        return GetHighestEntry<string>(this.MonsterUseCount, "<N/A");
    }

    public string GetFavouriteSpell()
    {
        return GetHighestEntry<string>(this.SpellUseCount, "<N/A");
    }

    public string GetFavouriteHero()
    {
        // Empty dictionaries are checked first because the one-argument GetHighestEntry would
        // return the enum's default value, which would read as a real favourite.
        if (this.HeroUseCount.Count == 0)
        {
            return "<N/A";
        }
        return GetHighestEntry<ECharacterClass>(this.HeroUseCount).ToString();
    }

    public string GetFavouriteWeapon()
    {
        if (this.WeaponUseCount.Count == 0)
        {
            return "<N/A";
        }
        return GetHighestEntry<EWeaponTypes>(this.WeaponUseCount).ToString();
    }

    public string GetFavouriteSkill()
    {
        if (this.PotionSkillUseCount.Count == 0)
        {
            return "<N/A";
        }
        return GetHighestEntry<ESuperType>(this.PotionSkillUseCount).ToString();
    }

    protected T GetHighestEntry<T>(Dictionary<T, int> p_dictionary)
    {
        // Falls back to default(T): 0 for an enum and null for a string.
        return GetHighestEntry<T>(p_dictionary, default(T));
    }

    protected T GetHighestEntry<T>(Dictionary<T, int> p_dictionary, T p_default)
    {
        T key = p_default;
        // Starting at Int32.MinValue means the first key always wins its comparison, so any
        // non-empty dictionary returns one of its own keys.
        int highestValue = Int32.MinValue;
        foreach (T entry in p_dictionary.Keys)
        {
            // Strict less-than keeps the earliest key in enumeration order on a tie, so counts
            // {A:3, B:3} give whichever of A and B is enumerated first.
            if (highestValue < p_dictionary[entry])
            {
                highestValue = p_dictionary[entry];
                key = entry;
            }
        }
        return key;
    }
}
