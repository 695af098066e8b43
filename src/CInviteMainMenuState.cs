/*
 * Joins a Steam lobby the player was invited to, behind a splash wallpaper screen. The lobby ID
 * must be stored with SetLobbyToJoin before this state is entered. If no local seat is active yet,
 * the state opens the party toolbar and profile list and waits for a local player to activate
 * before it connects. Connecting turns the lobby into a host GUID, fetches the room list including
 * private rooms, and connects to the room hosted by that GUID. Any failure along the way shows an
 * error dialog and then returns to the main menu.
 */
using UnityEngine;

using ManagedSteam.SteamTypes;


public class CInviteMainMenuState : CBaseGameState
{
    /// <summary>
    /// Static so the value set by SetLobbyToJoin is still there when the state is entered later.
    /// </summary>
    static private SteamID s_lobbyId;
    static private string m_wallpaperPrefabPath = "Splashs/DungeonLandPresentation";

    private GameObject m_currentScreen;
    CTypedFuture<string> m_guidFuture;

    public override void OnEnterState(CBaseGameState p_oldState)
    {
        CMouseCursor.GetInstance().ShowCursor(true);
        GameObject prefab = (GameObject)Resources.Load(m_wallpaperPrefabPath);
        m_currentScreen = LoadGUIPrefab(prefab);

        CMatchController.GetInstance().ResetToDefaultMatch(); // There is nothing to show

        if (CGameController.GetInstance().HasSomeoneLocalSeat())
        {
            Connect();
        }
        else
        {
            CPartyController.GetInstance().OpenToolbar(null);
            CPartyController.GetInstance().OpenProfileList(null);
            // The handler unregisters itself in LocalPlayerActivated and again in OnExitState, so
            // it runs at most once per entry.
            BackEndEvents.LocalPlayerActivated.Register(LocalPlayerActivated);
        }
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        CInputController.GetInstance().BlockDropIn(false);
        BackEndEvents.LocalPlayerActivated.Unregister(LocalPlayerActivated);
        CWidget.DestroyWidget(m_currentScreen.GetComponentInChildren<CWidget>(), true);
    }

    protected void LocalPlayerActivated(CGameSeat p_seat)
    {
        // Removes the top entry of the party UI opened in OnEnterState before connecting.
        CPartyController.GetInstance().RemoveTop();
        BackEndEvents.LocalPlayerActivated.Unregister(LocalPlayerActivated);
        Connect();
    }

    protected void Connect()
    {
        m_guidFuture = CSteam.GetGUIDFromLobby(s_lobbyId);
        m_guidFuture.OnCompletion = (r) => {

            if (!r.IsSuccess())
            {
                ServerErrorAndGoToMainMenu();
                return; // Can't get my guid, just return
            }
            
            string guid = (string)((CAsyncObjectResponse)r).GetObject();
            // The room list is fetched only after the GUID has arrived, because the callback below
            // matches rooms against that GUID.
            CMainMenuState.s_roomProvider.StartFetchWithPrivate(() => {

                // Check the rooms that are the inviting ones
                IRoomWrap[] rooms = CMainMenuState.s_roomProvider.GetRooms();
                bool found = false;
                for (int i = 0; i < rooms.Length; ++i)
                {
                    if (rooms[i].GetHostGUID() == guid)
                    {
                        found = true;
                        // Each room whose host GUID matches gets a connection attempt, and a
                        // failed attempt leads to the same error path as a failed lookup.
                        var future = CNetworkController.GetInstance().AsyncConnectByHostData(((CUnityRoom)rooms[i]).GetHostData());

                        future.OnFailure = (r2) =>
                        {
                            ServerErrorAndGoToMainMenu();
                        };
                    }
                }

                if(!found)
                {
                    // When no room matches the host GUID, the player gets the error dialog and the
                    // main menu.
                    ServerErrorAndGoToMainMenu();
                }
            });
        };
    }

    void ServerErrorAndGoToMainMenu()
    {
        // The dialog has no owning profile, and the main menu state is entered only after the
        // dialog completes.
        IFuture future = CDialogsService.GetInstance().ShowMessageDialog((IProfile)null, "ServerListing_ConnectionToServerFailed");
        // Go to back to Main Menu and just end
        future.OnCompletion = (r) => { CGameState.ChangeState<CMainMenuState>(); };
    }

    public static void SetLobbyToJoin(SteamID lobbyId)
    {
        s_lobbyId = lobbyId;
    }
}
