/*
 * Shows a table of statistics for one local, non-bot player profile, and the shoulder buttons
 * cycle through such profiles. InitRows builds, once at Awake, an ordered list of row definitions,
 * each a text code paired with a function that reads a value from a profile. ShowProfileStat
 * clears the table body and creates one row prefab per definition for the chosen profile.
 * FindNextProfile walks the server-ordered seats in a circle from the last shown seat.
 */
using System.Collections.Generic;
using UnityEngine;

public class CStatTable : MonoBehaviour
{
    public CVerticalOrganizer m_tableBody;
    public GameObject m_rowPrefab;
    public CLabel m_profileLabel;

	protected CWidget m_widget;

    /// <summary>
    /// Starting at -1 makes the first forward search begin at seat 0.
    /// </summary>
    protected int m_lastSeatIndex = -1;
	
    protected List<StatRowDefinition> m_rowDefinitions = new List<StatRowDefinition>();
    /// <summary>
    /// The value function may return any object, and the row receives it unchanged.
    /// </summary>
    protected class StatRowDefinition {

        public string m_fieldTextCode;
        public System.Func<IProfile, object> m_fieldValue;
        public StatRowDefinition(string m_fieldTextCode, System.Func<IProfile, object> m_fieldValue) {
            this.m_fieldTextCode = m_fieldTextCode;
            this.m_fieldValue = m_fieldValue;
        }
    }

	// Use this for initialization
	public void Awake () {

        // Expects a CWidget on the same object and registers this component as its event listener.
        m_widget      = GetComponent<CWidget>();
		m_widget.AddEventListener (this);

        // Must run before the first ShowProfileStat, which walks the definitions it builds.
        InitRows();
        ShowProfileStat( FindNextProfile(1) );

	}

    protected void ShowProfileStat(IProfile p_profile) {

        // A null profile means no local human seat was found, and the table keeps its previous
        // rows.
        if (p_profile == null) {
            return;
        }

        // Removes the previous profile's rows before new ones are added.
        m_tableBody.ClearChilds(true);

        m_profileLabel.TextCode = "< " + p_profile.ProfileName();

        // Priorities count down from 100, so the third definition gets 98 and the rows follow the
        // definition order.
        int prio = 100;

        foreach (StatRowDefinition statRow in m_rowDefinitions) {

            GameObject rowObject = (GameObject) GameObject.Instantiate(m_rowPrefab);

            CStatTableRow rowComponent = rowObject.GetComponent<CStatTableRow>();
            CWidget       rowWidget    = rowComponent.GetComponent<CWidget>();

            rowComponent.SetText(statRow.m_fieldTextCode, statRow.m_fieldValue(p_profile));
            rowWidget.PriorityFloat = prio--;

            m_tableBody.AddChild(rowWidget, true);
        }
    }

    protected IProfile FindNextProfile(int p_direction) {

        IProfile p_profile = null;
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();

        // Tries each seat at most once. With no seats or no matching seat, the result is null.
        for (int i = 0; i < seats.Length; i++) {

            // Adding seats.Length keeps the index non-negative when moving backward. For example,
            // with 4 seats, index 0 and direction -1, (0-1+4)%4 gives 3.
            m_lastSeatIndex = (m_lastSeatIndex + p_direction + seats.Length) % seats.Length;

            CGameSeat profileSeat = seats[m_lastSeatIndex];

            // Only seats owned locally and not controlled by a bot qualify.
            if (profileSeat.IsMine() && (!profileSeat.IsBot)) {

                p_profile = profileSeat.Profile;

                break;
            }
        }

        return p_profile;
    }

    protected void CButtonEvent_leftShoulder() {
        ShowProfileStat( FindNextProfile(-1) );
    }

    protected void CButtonEvent_rightShoulder() {
        ShowProfileStat( FindNextProfile(+1) );
    }

    protected void InitRows() {

        // Passes an object instead of a string; its ToString formats the profile's play time
        // whenever it is called.
        Add("TotalPlayTime", prof => new CTotalPlayTime(prof));
        Add("GameCompletion", prof => "<" + prof.Statistics.GetGameCompletion() + "%");
        Add("ItemsUnlocked", prof => "<" + prof.Statistics.GetItemsUnlockedString());
        Add("DungeonMasterUnlocked", prof => "<" + prof.Statistics.GetDMItemsUnlockedString());
        Add("HighestDifficultyCleared", prof => GetHighestClearedDifficult(prof));
        // Shown as cleared challenges over the manager's total challenge count.
        Add("ChallengesCleared", prof => "<" + prof.Statistics.ChallengesCleared.Count + "/" + CDMChallengesManager.GetTotalChallenges());
        Add("DMMMatchesPlayed", prof => "<" + prof.Statistics.DMMMatchesPlayed);

        // Spacers insert blank rows between groups of statistics.
        AddSpacer();
 
        Add("FavouriteHero", prof => prof.Statistics.GetFavouriteHero());
        Add("FavouriteWeapon", prof => prof.Statistics.GetFavouriteWeapon());
        Add("FavouriteSkill", prof => prof.Statistics.GetFavouriteSkill());
        Add("RegularMonstersKilled", prof => "<" + prof.Statistics.RegularMonstersKilled);
        Add("SpecialEliteMonstersKilled", prof => "<" + prof.Statistics.SpecialEliteMonstersKilled);
        Add("Deaths", prof => "<" + prof.Statistics.Deaths);
        Add("FriendsRevived", prof => "<" + prof.Statistics.FriendsRevived);
        Add("DungeonsCleared", prof => "<" + prof.Statistics.DungeonsCleared);

        AddSpacer();

        Add("Alignment", prof => GetAlignment(prof.Statistics.DMMMatchesWon_Heroes, prof.Statistics.DMMMatchesWon_DM));
        Add("DMMMatchesWon_Heroes", prof => "<" + prof.Statistics.DMMMatchesWon_Heroes);
        Add("DMMMatchesWon_DM", prof => "<" + prof.Statistics.DMMMatchesWon_DM);

        Add("HeroesKilled", prof => "<" + prof.Statistics.HeroesKilled);
        Add("HeroesKilled_Possession", prof => "<" + prof.Statistics.HeroesKilledPossession);
        Add("CareerEvil", prof => "<" + prof.Statistics.CareerEvil);
        Add("FavouriteBoss", prof => prof.Statistics.GetFavouriteBoss());
        Add("FavouriteMonster", prof => prof.Statistics.GetFavouriteMonster());
        Add("FavouriteSpell", prof => prof.Statistics.GetFavouriteSpell());

        AddSpacer();
        Add("CareerGold", prof => "<" + prof.Statistics.GetCarrerGold());
        Add("SheepKilled", prof => "<" + prof.Statistics.SheepKilled);
        Add("BarrelsDestroyed", prof => "<" + prof.Statistics.BarrelsDestroyed);
        Add("FriendsKilled", prof => "<" + prof.Statistics.FriendsDowned);
        Add("KilledByOwnFriends", prof => "<" + prof.Statistics.TimesDownedByFriends);
    }

    public string GetHighestClearedDifficult(IProfile p_profile) {

        string difficulty = p_profile.Statistics.GetHighestClearedDifficulty();

        // An empty string is treated as no difficulty cleared yet.
        if (difficulty == string.Empty) {
            return "<N/A";
        }

        return difficulty;
    }

    public string GetAlignment(int heroMatches, int dmMatches) {

        // With no matches at all, this avoids dividing by zero.
        if ((dmMatches + heroMatches) == 0) {
            return "<N/A";
        }

        // Share of matches won as DM, as a percentage. For example, 3 hero wins and 1 DM win give
        // 25, which lands in the LawfulNeutral band.
        float total = (float)dmMatches / (float)(dmMatches+heroMatches);

        total *= 100;

        string alignment = string.Empty;
        if (total < 9) {
            alignment = "StatScreen_Alignment_LawfulGood";
        } else if (total < 30) {
            alignment = "StatScreen_Alignment_LawfulNeutral";
        } else if (total < 45) {
            alignment = "StatScreen_Alignment_ChaoticGood";
        } else if (total < 55) {
            alignment = "StatScreen_Alignment_Neutral";
        } else if (total < 70) {
            alignment = "StatScreen_Alignment_ChaoticNeutral";
        } else if (total < 90) {
            alignment = "StatScreen_Alignment_NeutralEvil";
        } else {
            alignment = "StatScreen_Alignment_ChaoticEvil";
        }

        // Appends the truncated percentage, so 25 yields a suffix of "< (25%)".
        alignment += "< (" + (int)total + "%)";

        return alignment;
    }

    protected void Add(string p_fieldTextCode, System.Func<IProfile, object> p_fieldValue) {
        // Prefixes the text code so every field key shares one namespace.
        m_rowDefinitions.Add(new StatRowDefinition("StatScreen_Field_" + p_fieldTextCode, p_fieldValue));
    }

    protected void AddSpacer() {
        // A spacer's value function ignores the profile and returns an empty string.
        m_rowDefinitions.Add(new StatRowDefinition("< ", prof => string.Empty));
    }

    #region Private

    /// <summary>
    /// Holds the profile so the time is read and formatted only when the text is requested.
    /// </summary>
    private class CTotalPlayTime {
        private IProfile m_profile;

        public CTotalPlayTime(IProfile m_profile) {
            this.m_profile = m_profile;
        }

        public override string ToString() {
            return "<" + CUnityUtils.ToClockFormat(this.m_profile.Statistics.TotalPlayTime);
        }
    }

    #endregion
}
