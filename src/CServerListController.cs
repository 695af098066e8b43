/*
 * Runs the server browser: it fetches rooms from the main menu's shared room provider, sorts them
 * by the chosen column, hands them to the list widget and connects to a chosen room. Connect shows
 * a connecting screen and starts WaitToConnect. WaitToConnect refetches, waits until the fetch
 * callback clears m_isFetchingServers, finds the room again by host GUID and asks the provider to
 * connect. The connection callback reports failures and records every attempt, and m_isConnecting
 * blocks new connections and refreshes until then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;


public class CServerListController : CBaseWidgetComponent<CWidget>
{

    public GameObject m_serverListItemPrefab;
    public CServerListWidget m_listShower;
    public Color m_sortedColumnHeaderColor;
    public Color m_commonColumnHeaderColor;
    protected IRoomWrap[] m_currentRooms;
    protected ERoomSortField m_sortField;
    protected bool m_ascendingOrder;
    readonly Dictionary<Ping, IRoomWrap> m_pings = new Dictionary<Ping, IRoomWrap>();
    protected void Start()
    {
        Widget.AddEventListener(this);
        // Header colours are set for the initial sort field before the first fetch.
        ChangeUIBySortField(m_sortField);
        GetServerList();
    }

    protected void GetServerList()
    {
        // Cleared only in the fetch callback, which is what WaitToConnect waits for.
        m_isFetchingServers = true;
        // Any pending fetch is cancelled and the shown list emptied before the new fetch starts.
        CMainMenuState.s_roomProvider.CancelFetch();
        ClearList();
        CMainMenuState.s_roomProvider.StartFetch(() =>
        {
            FeedRooms(CMainMenuState.s_roomProvider.GetRooms());
            m_isFetchingServers = false;
        });
    }

    protected void CRoomConnectionRequestEvent(CRoomConnectionRequestEvent ev)
    {
        Connect(ev.Room);
        ev.Skip();
    }

    protected void CButtonEvent_btnHideFull(CButtonEvent e)
    {
        m_listShower.HideFull = !m_listShower.HideFull;
        e.Skip();
    }
    private bool m_isConnecting;
    private bool m_isFetchingServers;

    private CWidget m_connectionScreen;
    static string s_connectingScreen = "ConnectingScreen";
    public void Connect(IRoomWrap room)
    {
        // While a connection is pending, further requests are ignored, so Connect starts at most
        // one WaitToConnect at a time.
        if (m_isConnecting || room==null)
            return;


        Debug.Log(room.GetRoomInfo().HostName);
        m_isConnecting = true;
        var l_connectionScreenPrefab = (GameObject)Resources.Load(s_connectingScreen);
        m_connectionScreen = ((GameObject)GameObject.Instantiate(l_connectionScreenPrefab)).GetComponent<CWidget>();
        m_connectionScreen.ExecuteOnTagged<CLabel>("lblMsg", (label) =>
        {
            label.TextCode = new CTextDotAnimation("ServerListing_ConnectingMsg", 1f, 3);
        });
        m_connectionScreen.ExecuteOnTagged<CLabel>("lblMsgSize", (label) =>
        {
            label.TextCode = "ServerListing_ConnectingMsg<...";
        });
        CWidgetDrawer.PromoteWidgetToTopLayer(m_connectionScreen);
        // Only the host GUID is passed, because the room is looked up again in a freshly fetched
        // list.
        StartCoroutine(WaitToConnect(room.GetHostGUID()));
    }

    private IEnumerator WaitToConnect(string GUID)
    {
        GetServerList();
        float timer = 0;

        // Polls every half second, and the timer counts only waited time. If the fetch never ends,
        // the 31st poll reaches 15.5 and gives up with the closed-match dialog.
        while (m_isFetchingServers)
        {
            yield return new WaitForSeconds(0.5f);
            timer += 0.5f;
            if (timer > 15.0f)
            {
                CWidget.DestroyWidget(m_connectionScreen);
                CDialogsService.GetInstance().ShowMessageDialog(null, "ServerListing_ClosedMatch");
                m_isConnecting = false;
                yield break;
            }
        }


        IRoomWrap fetchRoom = null;
        for (int i = 0; i < m_currentRooms.Length; i++)
        {
            if (m_currentRooms[i].GetHostGUID() == GUID)
            {
                fetchRoom = m_currentRooms[i];
                break;
            }
        }
        // A room no longer listed after the refetch is reported as a closed match.
        if (fetchRoom == null)
        {
            CWidget.DestroyWidget(m_connectionScreen);
            CDialogsService.GetInstance().ShowMessageDialog(null, "ServerListing_ClosedMatch");
            m_isConnecting = false;
            yield break;
        }
        // The callback is attached to the object ConnectTo returns and handles both success and
        // failure.
        CMainMenuState.s_roomProvider.ConnectTo(fetchRoom).OnCompletion = (x) =>
        {
            var room = (CUnityRoom)fetchRoom;
            // Stays NO_ERROR on success, and failures replace it with a code for the connection
            // log.
            string errorCode = "NO_ERROR";

            CWidget.DestroyWidget(m_connectionScreen);

            if (x.IsSuccess() == false)
            {
                // Failures are sorted by result type. A full room shows its dialog and logs
                // RoomFull. A network result shows a NAT punchthrough or timeout dialog, logging
                // TimedOut for a timeout, and other network errors log their
                // NetworkConnectionError name with no dialog. Any other result type logs its class
                // name.
                if (x is CRoomFull)
                { 
                    errorCode = "RoomFull";
                    CDialogsService.GetInstance().ShowMessageDialog(null, "ServerListing_FullRoom");
                }
                else if (x is CAsyncNetworkConnectionObject)
                {
                    CAsyncNetworkConnectionObject connectionError = x as CAsyncNetworkConnectionObject;
                    if (connectionError.m_NCE == NetworkConnectionError.NATPunchthroughFailed)
                    { 
                        CDialogsService.GetInstance().ShowMessageDialog(null, "ServerListing_NATPunchthroughFailed");
                    }
                    else if (connectionError.m_timeOut == true)
                    { 
                        CDialogsService.GetInstance().ShowMessageDialog(null, "ServerListing_ConnectionToServerFailedTimeOut");
                        errorCode = "TimedOut";
                    }

                    else
                    {
                        errorCode = ((CAsyncNetworkConnectionObject)x).m_NCE.ToString();
                    
                    }
                }
                else
                {
                    errorCode = x.GetType().Name;
                }
            }

            // Details of the first local player, this peer and the host are gathered so every
            // attempt, failed or not, is registered with CConnectionTest.
            var profile = CGameController.GetInstance().GetFirstLocalPlayer().Profile.ProfileName();
            var player = Network.player.guid;
            var hostID = room.GetHostGUID();
            var gameName = room.GetHostData().gameName;
            var hostIP = String.Join(".", room.GetHostData().ip);
            var port = room.GetHostData().port.ToString();
            var useNAT = room.GetHostData().useNat;
            var isSuccess = x.IsSuccess();
            CConnectionTest.RegisterConnectionAttempt2(player, profile, hostID, gameName, hostIP, port, useNAT, isSuccess, errorCode);

            // Cleared only here, so connecting stays blocked until the provider reports
            // completion.
            m_isConnecting = false;
        };
    }
   
    protected void CButtonEvent_join(CButtonEvent e)
    {
        m_listShower.ConnectWithSelected();
    }

    protected void CButtonEvent_btnRefresh(CButtonEvent e)
    {
        // A refresh during a connection would cancel and restart the fetch WaitToConnect is
        // polling, so it is skipped.
        if (m_isConnecting)
            return;
        GetServerList();
    }


    protected void CButtonEvent_btnSortPreviousColumn(CButtonEvent cbe)
    {
        SortBy(m_sortField.AddToEnum(-1));
        cbe.Skip();
    }

    protected void CButtonEvent_btnSortNextColumn(CButtonEvent cbe)
    {
        SortBy(m_sortField.AddToEnum(1));
        cbe.Skip();
    }
    protected void CButtonEvent_SortHost(CButtonEvent cbe)
    {
        SortBy(ERoomSortField.HostName);
    }

    protected void CButtonEvent_SortGameMode()
    {
        SortBy(ERoomSortField.GameMode);
    }

    protected void CButtonEvent_SortArea()
    {
        SortBy(ERoomSortField.Area);
    }

    protected void CButtonEvent_SortDifficulty()
    {
        SortBy(ERoomSortField.Difficulty);
    }

    protected void CButtonEvent_SortStatus()
    {
        SortBy(ERoomSortField.Status);
    }

    protected void CButtonEvent_SortPlayers()
    {
        SortBy(ERoomSortField.Players);
    }

    protected void CButtonEvent_SortPing()
    {
        SortBy(ERoomSortField.ServerPing);
    }

    protected void SortBy(ERoomSortField p_field)
    {
        // Choosing the current field again flips the order, and a new field starts with
        // m_ascendingOrder true; Ping, Ping, Area gives true, false, true.
        if (m_sortField == p_field)
            m_ascendingOrder = !m_ascendingOrder;
        else
            m_ascendingOrder = true;
        m_sortField = p_field;
        ChangeUIBySortField(p_field);
        FeedRooms(m_currentRooms,false);
    }

    protected void ChangeUIBySortField(ERoomSortField p_field)
    {
        var textCode = GetSortCriteriaTextCode(p_field);
        Widget.ExecuteOnTagged<CLabel>("lblSortCriteria", x => x.TextCode = textCode);

        // Each column's spacer is found by the tag spacer plus its text code, such as spacerPing,
        // and only the chosen field's spacer gets the sorted colour.
        foreach (ERoomSortField field in Enum.GetValues(typeof(ERoomSortField)))
        {
            textCode = GetSortCriteriaTextCode(field);
            var spacer = Widget.FindTagged<CSpacer>("spacer"+textCode);
            if (field == p_field)
                spacer.m_backgroud.m_desiredColor = m_sortedColumnHeaderColor;
            else
                spacer.m_backgroud.m_desiredColor = m_commonColumnHeaderColor;            
        }
    }

    /// <summary>
    /// These codes serve as the sort label's text code and as spacer tag suffixes. An unlisted
    /// field gives an empty string.
    /// </summary>
    protected string GetSortCriteriaTextCode(ERoomSortField p_field)
    {
        switch (p_field)
        {
            case ERoomSortField.Area:
                return "Area";
            case ERoomSortField.Status:
                return "Status";
            case ERoomSortField.Difficulty:
                return "Difficulty";
            case ERoomSortField.GameMode:
                return "GameMode";
            case ERoomSortField.HostName:
                return "HostName";
            case ERoomSortField.Players:
                return "Players";
            case ERoomSortField.ServerPing:
                return "Ping";
            default:
                return String.Empty;
        }
    }

    private void ClearList()
    {
        m_listShower.CurrentRooms.Clear();
    }
  
    public void FeedRooms(IRoomWrap[] p_rooms)
    {
        FeedRooms(p_rooms,true);
    }

    public void FeedRooms(IRoomWrap[] p_rooms, bool p_create)
    {
        // The same array is kept and sorted in place, so m_currentRooms holds the sorted order. A
        // null array leaves the list widget as it was.
        m_currentRooms = p_rooms;
        SortRooms(p_rooms);
        if (m_currentRooms == null)
            return;
        m_listShower.CurrentRooms = m_currentRooms.ToList();
    }

    protected IEnumerator EnforceSelection()
    {
        yield return null;
        yield return null;
        IInterfaceCursor cur = CInterfaceCursorProvider.GetRelatedCursor(Widget);
        cur.Select(cur.SelectedWidget);
    }

    protected void SortRooms(IRoomWrap[] p_rooms)
    {
        if (p_rooms == null || p_rooms.Length == 0)
            return;
        Comparison<IRoomWrap> comparison = null;
        // When m_ascendingOrder is true, order is -1 and every comparison is negated, so larger
        // keys come first; pings 20 and 80 sort as 80, 20.
        int order = m_ascendingOrder ? -1 : 1;
        switch (m_sortField)
        {
            case ERoomSortField.Area:
                comparison = (x,y) => order * (String.Compare(x.GetRoomInfo().PlayThru.ToString(), y.GetRoomInfo().PlayThru.ToString()));
                break;
            case ERoomSortField.Status:
                // Status compares the booleans' text, which puts False before True in the natural
                // order.
                comparison = (x, y) => order * (String.Compare(x.GetRoomInfo().IsInGamePlay.ToString(), y.GetRoomInfo().IsInGamePlay.ToString()));
                break;
            case ERoomSortField.Difficulty:
                comparison = (x, y) => order * (x.GetRoomInfo().DifficultyLevel.CompareTo((y.GetRoomInfo().DifficultyLevel)));
                break;
            case ERoomSortField.GameMode:
                comparison = (x, y) => order * (String.Compare(x.GetRoomInfo().GameMode.ToString(), y.GetRoomInfo().GameMode.ToString()));
                break;
            case ERoomSortField.HostName:
                comparison = (x, y) => order * (String.Compare(x.GetRoomInfo().HostName.ToString(), y.GetRoomInfo().HostName.ToString()));
                break;
            case ERoomSortField.Players:
                // Slot counts are compared as strings, so 10 sorts before 2 in the natural order.
                comparison = (x, y) => order * (String.Compare(x.GetRoomInfo().FullSlots.ToString(), y.GetRoomInfo().FullSlots.ToString()));
                break;
            case ERoomSortField.ServerPing:
                // Each comparison looks up both hosts' ping times in the ping service by IP.
                comparison = (x, y) => order * (CPingService.GetInstance().GetPing(x.GetHostIP()).PingTime.CompareTo(CPingService.GetInstance().GetPing(y.GetHostIP()).PingTime));
                break;
            default:
                break;
        }


        if (comparison == null)
            return;


        // Array.Sort is not stable, so rooms with equal keys may change places between sorts.
        Array.Sort<IRoomWrap>(p_rooms, comparison);
    }
}
