/*
 * Builds and drives the match settings screen, which is one widget loaded lazily from the
 * MatchSettings resource. Open attaches it to a parent, fills the difficulty, playthru and
 * challenge lists from CMatchController, and blocks the difficulty and challenge controls for the
 * infinite dungeon. The protected handlers, whose names pair an event type with a widget tag,
 * write each choice into CMatchController. When that throws CNeedResetMatch, they ask for
 * confirmation, reset the match and apply the choice again. Difficulty and challenge changes come
 * back through BackEndEvents and move the list selections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CMatchSettingController
{
    #region Singleton implementation

    private static CMatchSettingController s_instance;

    private CMatchSettingController()
    {
        // Subscribed once, when the singleton is first built, and never removed; both handlers do
        // nothing while no widget exists.
        BackEndEvents.MatchDifficultyChanged.Register(UpdateDifficulty);
        BackEndEvents.MatchChallengesChanged.Register(UpdateChallenges);
    }

    public static CMatchSettingController GetInstance()
    {
        if (s_instance == null)
            s_instance = new CMatchSettingController();

        return s_instance;
    }

    #endregion
    #region Open/Close

    private CWidget m_matchSettings;
    private static string s_matchSettingsPath = "MatchSettings";

    public CWidget Open(CWidget parent, bool dmMode)
    {
        // The prefab is loaded and instantiated only the first time; later opens reuse the widget
        // and detach it from its old parent.
        if (this.m_matchSettings == null)
        {
            var prefab = (GameObject)Resources.Load(s_matchSettingsPath);
            this.m_matchSettings = ((GameObject)
				GameObject.Instantiate(prefab)).GetComponent<CWidget>();
						this.m_matchSettings.AddEventListener(this);
        }
        else if (this.m_matchSettings.Parent != null)
        {
            this.m_matchSettings.Parent.RemoveChild(this.m_matchSettings);
        }

        if (parent != null)
        {
            parent.AddChild(this.m_matchSettings);
        }
        // The lists are refilled on every open so they show the current match.
        this.Populate(this.m_matchSettings, dmMode);
        CWidgetDrawer.PromoteWidgetToTopLayer(this.m_matchSettings);
				CInterfaceCursorProvider.CreateCursor (m_matchSettings);

				UpdateBlockedArea ();

        return this.m_matchSettings;
    }
    #endregion
    #region Events

    /// <summary>
    /// Uses the challenge count directly as the list index, which matches FillChallenges where
    /// entry i means i challenges.
    /// </summary>
    private void UpdateChallenges(int challenges)
    {
        if (this.m_matchSettings != null)
        {
            this.m_matchSettings.ExecuteOnTagged<CTextList>(
                "challangesList",
                delegate(CTextList difficultyList)
                {
                    difficultyList.CurrentSelection = challenges;
                });
        }
    }

    private void UpdateDifficulty(IDifficultData data)
    {
        if (this.m_matchSettings != null)
        {
            this.m_matchSettings.ExecuteOnTagged<CTextList>(
                "difficultyList",
                delegate(CTextList difficultyList)
                {
                    // The list is indexed from zero, so the selection uses ZeroBasedLevel.
                    difficultyList.CurrentSelection = data.ZeroBasedLevel;
                });
        }
    }

    #endregion
    #region Population
    public void Populate(CWidget w, bool dmMode)
    {
			// The widget must contain all three tagged lists. FillPlaythru also touches
			// m_matchSettings, which must already be set.
			CTextList difficultyList = w.FindTagged<CTextList>("difficultyList");
			FillDifficultyList(difficultyList, dmMode);

			CTextList playthruList = w.FindTagged<CTextList>("playthruList");
			FillPlaythru(playthruList);

			CTextList challengesList = w.FindTagged<CTextList>("challangesList");
			FillChallenges(challengesList);
    }

    private void FillDifficultyList(CTextList difficultyList, bool dmMode)
    {
        difficultyList.ClearList();

        IList<IDifficultData> difficulties;

		// dmMode chooses between DM and adventure difficulties, regardless of the current play
		// mode.
		if (dmMode)
			difficulties = CDifficultySettings.GetInstance().GetAllDifficulties(EPlayMode.DM_MODE);
		else
			difficulties = CDifficultySettings.GetInstance()
				.GetAllDifficulties(EPlayMode.ADVENTURE_MODE);

		foreach (IDifficultData d in difficulties)
		{
			difficultyList.AddToList(d.ToString());
		}

        UpdateDifficulty(CMatchController.GetInstance().DifficultyObject);
    }

    private void FillPlaythru(CTextList playthruList)
    {
			playthruList.ClearList();


			// The playable list always starts with DMT and DM_MODE, followed by the playthrus of
			// owned bundles.
			IList<CPlayThru> playthrus = CPlayThru.GetAllPlayablePlaythrus();

			CPlayThru current = CMatchController.GetInstance().PlayThruObject;

			int i = 0;

			foreach (CPlayThru playthru in playthrus)
			{
				// ListSize is read before the current entry is added, so it equals the index that
				// entry will get.
				if (playthru.Equals(current))
					i = playthruList.ListSize();

				// DM_MODE is never shown, so every visible index after DMT is one lower than in
				// the playable list.
				if (!playthru.Equals(CPlayThru.DM_MODE))
				playthruList.AddToList(playthru.ToString());
			}

			playthruList.CurrentSelection = i;

			UpdateBlockedArea ();
    }

    private void FillChallenges(CTextList challengesList)
    {
        challengesList.ClearList();

        // Four entries, 0 to 3, matching the clamp in CMatch.Challenges, so each list index equals
        // a challenge count.
        for (int i = 0; i < 4; ++i)
            challengesList.AddToList("<" + i.ToString());
        
        UpdateChallenges (CMatchController.GetInstance().Challenges);
    }
    #endregion

    #region Close

    public void Close()
    {
			// The widget is destroyed and the field nulled, so the next Open loads the prefab
			// again.
			CWidget.DestroyWidget(m_matchSettings, true);
			m_matchSettings = null;
    }
    #endregion
    #region Callbacks
    protected void CEventNewIndex_playthruList(CEventNewIndex ev)
    {
			CMatchController mc = CMatchController.GetInstance();

			try
			{
				int index = ev.GetIndex ();

				// Maps the visible index back past the hidden DM_MODE entry: visible 0 stays 0
				// (DMT), and visible 1 becomes 2, the first owned playthru.
				if (index >= 1)
					++index;

				mc.PlayThru = CPlayThru.GetAllPlayablePlaythrus()[index].GetPlayThruType();
			}
			catch (CNeedResetMatch)
			{
				CTypedFuture<bool> onConfirmation 
					= CDialogsService.GetInstance()
						.ShowConfirmationDialog (CInterfaceCursorProvider.GetRelatedCursor (ev.GetSender ()).LastActionProfile,
				                         		"ChangePlaythruConfirmation");
				
				// Runs when the dialog completes. Only a successful, confirmed answer resets the
				// match and reapplies the choice. The list is refilled in either case, so a
				// declined change snaps back.
				onConfirmation.OnCompletion = (r) =>
				{
					if (r is CAsyncSuccessObject && onConfirmation.Value)
					{
						mc.ResetMatch();
						mc.PlayThru = CPlayThru.GetAllPlayablePlaythrus()[ev.GetIndex() >= 1 ? ev.GetIndex() + 1 : ev.GetIndex()].GetPlayThruType();
					}
					
					FillPlaythru((CTextList)ev.GetSender());
				};
			}
			UpdateBlockedArea ();
    }

		/// <summary>
		/// When the infinite dungeon is chosen, this disables the difficulty and challenge arrows
		/// and makes their groups unselectable; both lists are colored white in every case.
		/// Requires m_matchSettings to be set.
		/// </summary>
		void UpdateBlockedArea ()
		{
			CMatchController mc = CMatchController.GetInstance();

			bool condition = mc.PlayThru != EPlayThru.INFINITE_DUNGEON;

			Color color = Color.white;

			m_matchSettings.ExecuteOnTagged<CWidget> ("difficultyList", (w) => {
				w.m_desiredColor = color;
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("challangesList", (w) => {
				w.m_desiredColor = color;
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("btnDiffcultyRightButton", (w) => {
				w.SetActivity(condition);
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("btnDiffcultyLeftButton", (w) => {
				w.SetActivity(condition);
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("btnChallengesRightButton", (w) => {
				w.SetActivity(condition);
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("btnChallengesLeftButton", (w) => {
				w.SetActivity(condition);
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("glDifficulty", (w) => {
				
       			w.m_isSelectable = condition;
			});

			m_matchSettings.ExecuteOnTagged<CWidget> ("glChallanges", (w) => {
				
       			w.m_isSelectable = condition;
			});
			
		}

    protected void CEventNewIndex_difficultyList(CEventNewIndex ev)
    {
			CMatchController mc = CMatchController.GetInstance();

			try
			{
				// The list index is passed as the level to look up for the current mode.
				mc.DifficultyObject = CDifficultySettings.GetInstance()
					.GetDifficultyData(mc.PlayMode, ev.GetIndex());
			}
			catch (CNeedResetMatch)
			{
				CTypedFuture<bool> onConfirmation 
				= CDialogsService.GetInstance()
					.ShowConfirmationDialog (CInterfaceCursorProvider.GetRelatedCursor (ev.GetSender ()).LastActionProfile,
				                         "ChangePlaythruConfirmation");
				
				// As in the playthru flow, but afterwards the list is set to the controller's
				// actual level whether or not the change went through.
				onConfirmation.OnCompletion = (r) =>
				{
					if (r is CAsyncSuccessObject && onConfirmation.Value)
					{
						mc.ResetMatch();
						mc.DifficultyObject = CDifficultySettings.GetInstance()
							.GetDifficultyData(mc.PlayMode, ev.GetIndex());
					}
					
					((CTextList)ev.GetSender()).CurrentSelection = mc.DifficultyObject.ZeroBasedLevel;
				};
			}
			catch (CCantChangePropertyOutsideGamePlay)
			{
				
			}
    }

	protected void CEventNewIndex_challangesList(CEventNewIndex ev)
	{
		CMatchController mc = CMatchController.GetInstance();

		try
		{
			// The list index is the challenge count. In infinity mode outside gameplay, the
			// rejection is caught and ignored.
			mc.Challenges = ev.GetIndex();
		} 
		catch (CNeedResetMatch)
		{
			CTypedFuture<bool> onConfirmation 
				= CDialogsService.GetInstance()
					.ShowConfirmationDialog (CInterfaceCursorProvider.GetRelatedCursor (ev.GetSender ()).LastActionProfile,
				                         	"ChangePlaythruConfirmation");
			
			// After the dialog, the selection is reset to the controller's actual challenge count.
			onConfirmation.OnCompletion = (r) =>
			{
				if (r is CAsyncSuccessObject && onConfirmation.Value)
				{
					mc.ResetMatch();
					mc.Challenges = ev.GetIndex();
				}
                Debug.Log("1 Chalenges: " + mc.Challenges + "Selection " + ((CTextList)ev.GetSender()).CurrentSelection);
				((CTextList)ev.GetSender()).CurrentSelection = mc.Challenges;
                Debug.Log("2 Chalenges: " + mc.Challenges + " Selection " + ((CTextList)ev.GetSender()).CurrentSelection);
			};
		}
		catch (CCantChangePropertyOutsideGamePlay)
		{
			
		}
	}

    protected void CButtonEvent_MatchSettingsBackButton(CButtonEvent button)
    {
        this.Close();
    }

    protected void CButtonEvent_ManageProfilesButton(CButtonEvent button)
    {
        CPartyController.GetInstance().OpenProfileList(null);
    }
    #endregion
}
