/*
 * Controls two party windows, a toolbar and a profile list. Each one is instantiated from a
 * Resources prefab on first use, cached in a field, attached to or detached from a parent, and
 * destroyed on close. The controller registers itself as event listener on each window, and the
 * handler methods below are named after the events and widget tags they answer. In the profile
 * list, selecting an entry relabels the A and X buttons. A or a double click changes that seat's
 * input or adds a player, and X, after confirmation, deactivates the seat or resets the game when
 * it is the last local one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CPartyController
{
    private static CPartyController m_instance = null;
    private CWidget m_partyViewWindow = null;
    private CWidget m_profileListWindow = null;
    private static string s_partyViewPrefab = "PartyViewWindow";
    private static string s_partyProfilePrefab = "PartyProfileWindow";
    /// <summary>
    /// Entry tags for the three seats; an entry's position in this list is its seat index, e.g.
    /// "pti1" is seat 1.
    /// </summary>
    private static List<string> s_partyProfileEntries = new List<string>() { "pti0", "pti1", "pti2" };

	void Awake () 
    {
        if(m_instance == null)
        {
            m_instance = this;
        }
	}

    public static CPartyController GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CPartyController();
        }
        return m_instance;
    }

    private CWidget CreateToolbar()
    {
        CWidget toolbar = OpenWindow(s_partyViewPrefab);

        for (int i = 0; i < s_partyProfileEntries.Count; i++)
        {
            toolbar.ExecuteOnTagged(s_partyProfileEntries[i], (entry) => entry.gameObject.AddComponent<CPartyTopViewEntryManager>().Id = i);
        }

        Debug.Log("CreateToolbar");

        FillInfo(toolbar, "OpenSlot");

        return toolbar;
    }

    private CWidget CreateProfileList()
    {
        CWidget profiles = OpenWindow(s_partyProfilePrefab);
        for (int i = 0; i < s_partyProfileEntries.Count; i++)
        {
            profiles.ExecuteOnTagged(s_partyProfileEntries[i], (entry) => entry.gameObject.AddComponent<CPartyProfileEntry>().Id = i);
        }
        // Raises the profile list above other widgets and gives it an interface cursor, which the
        // button handlers read for the current selection.
        CWidgetDrawer.PromoteWidgetToTopLayer( profiles);
        FillInfo(profiles, "AddLocalPlayer");
        CInterfaceCursorProvider.CreateCursor(profiles);
        return profiles;
    }

    public void OpenToolbar(CWidget parent)
    {
        Attach(parent, ref m_partyViewWindow, CreateToolbar);
    }

    public void OpenProfileList(CWidget parent)
    {
        Attach(parent, ref m_profileListWindow, CreateProfileList);
    }

    /// <summary>
    /// Creates the window only once. A non-null parent adopts it; a null parent detaches it from
    /// any current parent and adds a CScaleSetter if it has none.
    /// </summary>
    private void Attach(CWidget parent, ref CWidget reference, System.Func<CWidget> creator)
    {
        if (reference == null)
            reference = creator();
        if (parent != null)
            parent.AddChild(reference);
        else
        {
            if (reference.Parent != null)
                reference.Parent.RemoveChild(reference);
            if (reference.GetComponent<CScaleSetter>() == null)
                reference.gameObject.AddComponent<CScaleSetter>();
        }
    }

    public void RemoveTop()
    {
        RemoveAndDestroy(ref m_partyViewWindow);
    }

    public static void CloseList()
    {
        RemoveAndDestroy(ref GetInstance().m_profileListWindow);
    }

    /// <summary>
    /// Takes the field by ref so it is set back to null, and the next Open call builds a fresh
    /// window; a null widget is ignored.
    /// </summary>
    private static void RemoveAndDestroy(ref CWidget widget)
    {
        if (widget == null)
            return;
        if (widget.Parent != null)
            widget.Parent.RemoveChild(widget);
        GameObject.Destroy(widget.gameObject);
        widget = null;
    }

    private CWidget OpenWindow(string prefabPath)
    {
        GameObject prefab = (GameObject)Resources.Load(prefabPath);
        // Registers this controller on the new window, which is how the event handler methods
        // below receive its events.
        CWidget w = ((GameObject)GameObject.Instantiate(prefab)).GetComponent<CWidget>();
        w.AddEventListener(this);
        return w;
    }

    private void FillInfo(CWidget w, string nullProfile)
    {

        // Each pti0..pti2 ticket re-reads its seat's profile on every OnUpdate; copyI gives each
        // closure its own seat index instead of the shared loop variable.
        for (int i = 0; i < 3; i++)
        {
            int copyI = i;
            w.ExecuteOnTagged<CProfileTicketInstantiator>("pti" + copyI, (pti) =>
                {
                    pti.OnUpdate += () =>
                    {
                        pti.SetProfile(CGameController.GetInstance().GetGameSit(copyI).Profile);
                    };
                });
        }
    }

    #region slot Events
    protected void CButtonEvent_btnParty(CButtonEvent ev)
    {
        OpenProfileList(null);
    }
    #endregion

    #region profile changing for menu
    public void ChangeInput(IProfile profile)
    {
        CTypedFuture<IInput> future = CDialogsService.GetInstance().ShowSelectInputDialog(profile);
        future.OnCompletion = (r) =>
        {

            // Only a successful dialog changes anything, and picking the input the profile already
            // has does nothing.
            if (r is CAsyncSuccessObject)
            {
                IInput oldInput = profile.GetRelatedInput();

                if (oldInput == future.Value)
                    return;

                // The old input goes back to CInputController before the new one is taken, so the
                // profile never holds two inputs.
                if (oldInput != null)
                    CInputController.GetInstance().GiveBackInput(oldInput);

                profile.SetRelatedInput(future.Value);

                CInputController.GetInstance().TakeInput(future.Value);

                //Can't change an input without closing the list so...
                CloseList();
            }
        };
    }
    #endregion


    #region Child Events
    public void CButtonEvent_btnBackProfile(CButtonEvent ev)
    {
        CloseList();
        ev.Skip();
    }

    /// <summary>
    /// Returns the value voTickets.HasChild gives for w, used as the seat index, or -1 when the
    /// list window or its voTickets widget is missing.
    /// </summary>
    private int GetProfileListSelectionIndex(CWidget w)
    {
        if (m_profileListWindow != null)
        {
            CWidget voTickets = m_profileListWindow.FindTagged("voTickets");
            if (voTickets != null)
            {
                Debug.LogWarning("find " + "voTickets" + " and process " + voTickets.HasChild(w));
                return voTickets.HasChild(w);
            }
            else
            {
                Debug.LogWarning("Cant find voTickets");
            }
        }
        return -1;
    }

    /// <summary>
    /// Runs when the last local seat is reset: it closes the list and resets the game.
    /// </summary>
    protected void OnLastGameSeatTryReset(CGameSeat s, EDeactivationReason r)
    {
        CloseList();
        CGameController.GetInstance().ResetGame(false);
    }

    protected void CButtonEvent_btnXProfileMgr(CButtonEvent ev)
    {

        // The X action applies to the entry under the cursor, and only if that seat is local and
        // has a profile.
        int selected = GetProfileListSelectionIndex(CInterfaceCursorProvider.GetRelatedCursor(m_profileListWindow).SelectedWidget);
        if (selected == -1)
        {
            return;
        }

        CGameSeat seat = CGameController.GetInstance().GetGameSit(selected);
        if (seat != null && seat.Profile != null && seat.IsMine())
        {
            string resetMessage = "logoutConfirmation";
            // With one local seat, for example, the count 1 is below 2, so leaving would empty the
            // game. The confirmation then warns about a reset, and a callback that lives only
            // while the list window exists is registered for the reset event.
            if (CGameController.GetInstance().GetAllGameSeats().Count(x => x.State == ESeatState.LOCAL_ALLOCATED) < 2)
            {
                var reflink = new CBackEndCallback<CGameSeat, EDeactivationReason>(OnLastGameSeatTryReset, () => m_profileListWindow != null);
                BackEndEvents.LastGameSeatTryReset.Register(reflink);
                resetMessage = "ResetGameConfirmation";
            }

            CTypedFuture<bool> future = CDialogsService.GetInstance().ShowConfirmationDialog(null, resetMessage);
            future.OnCompletion = (r) =>
                {
                    // The seat is deactivated only when the dialog succeeds and the player
                    // confirms.
                    if (future.IsSuccess() && future.Value)
                    {
                        CGameController.GetInstance().DeactivateSeat(seat, EDeactivationReason.PLAYER_CHOICE, true);
                        CloseList();
                    }
                };
        }
        ev.Skip();
    }

    /// <summary>
    /// The selection updates the buttons: an occupied seat enables X and labels A "ChangeInput",
    /// and an empty seat disables X and labels A "AddPlayer".
    /// </summary>
    protected void CSelectedWidgetEvent(CSelectedWidgetEvent ev)
    {
        int selectedProfileEntry = GetProfileListSelectionIndex(ev.GetSender());
        if (selectedProfileEntry == -1)
        {
            return;
        }

        CGameSeat seat = CGameController.GetInstance().GetGameSit(selectedProfileEntry);

        if (seat != null && seat.Profile != null)
        {
            m_profileListWindow.ExecuteOnTagged<CWidget>("btnXProfileMgr", (obj) => obj.Activate());

            m_profileListWindow.ExecuteOnTagged<CHotKeyButtonInstanceController>("btnAProfileMgr", (ic) => ic.m_buttonTextCode = "ChangeInput");
        }
        else
        {
            m_profileListWindow.ExecuteOnTagged<CWidget>("btnXProfileMgr", (obj) => obj.Deactivate());
            m_profileListWindow.ExecuteOnTagged<CHotKeyButtonInstanceController>("btnAProfileMgr", (ic) => ic.m_buttonTextCode = "AddPlayer");
        }
    }

    protected void CMouseDoubleClickEvent(CMouseDoubleClickEvent ev)
    {
        CWidget selected = CInterfaceCursorProvider.GetRelatedCursor(m_profileListWindow).SelectedWidget;
        // A double click acts only on the entry already selected by the cursor, and its tag's
        // position in s_partyProfileEntries gives the seat index.
        if (selected == ev.GetSender())
        {

            ActionOfA(s_partyProfileEntries.IndexOf(selected.m_tag));
            ev.Skip();
        }
    }

    /// <summary>
    /// Index -1 and seats owned by another player are ignored. An occupied seat gets the input
    /// dialog, and an empty one adds a player.
    /// </summary>
    private void ActionOfA(int index)
    {
        if (index == -1)
        {
            return;
        }
        CGameSeat seat = CGameController.GetInstance().GetGameSit(index);

        if (!seat.IsMine())
        {
            return;
        }

        if (seat != null && seat.Profile != null)
        {
            ChangeInput(seat.Profile);
        }
        else
        {
            CGameController.GetInstance().PlayerJoined();
        }
    }
    protected void CButtonEvent_btnAProfileMgr(CButtonEvent ev)
    {

        int selected = GetProfileListSelectionIndex(CInterfaceCursorProvider.GetRelatedCursor(m_profileListWindow).SelectedWidget);
        ActionOfA(selected);
        ev.Skip();
    }
    #endregion
}
