/*
 * Wraps the ManagedSteam API for the game. A singleton component holds a static Steam interface,
 * which InitSteam sets up, Update pumps every frame, and Cleanup tears down on destroy or quit. It
 * creates a friends-only lobby and stores this player's network guid in the lobby data. The server
 * broadcasts the lobby id over a buffered RPC so clients join it. Invitees read the host guid
 * through GetGUIDFromLobby, which returns a future. Steam lobby join requests reload the main menu
 * in an invite state, and authorized microtransactions are finalized through CPigs.
 */
using ManagedSteam;
using ManagedSteam.CallbackStructures;
using ManagedSteam.Exceptions;
using SteamTypes = ManagedSteam.SteamTypes;
using SharpPIGS;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSteam : CCriticalComponent
{

    /// <summary>
    /// Lobby data key for the host's network guid; OnLobbyCreated writes it and OnLobbyDataUpdate
    /// reads it.
    /// </summary>
    public const string K_SERVER_GUID_DATA = "UNITY_MS_GUID";

    /// <summary>
    /// Set by each Awake, so the latest instance wins; _InitSteam destroys any instance that is not
    /// this one.
    /// </summary>
    private static CSteam m_instance;

    /// <summary>
    /// Lobby this client created or joined through the RPC; Invalid when there is none.
    /// </summary>
    private static SteamTypes.SteamID s_createdLobbyID = SteamTypes.SteamID.Invalid;
    /// <summary>
    /// Lobby being queried by GetGUIDFromLobby; while Invalid, OnLobbyDataUpdate ignores every
    /// update.
    /// </summary>
    private static SteamTypes.SteamID s_invitationLobbyID = SteamTypes.SteamID.Invalid;


    /// <summary>
    /// Null until _InitSteam succeeds and again after Cleanup; IsInitialized and most static calls
    /// test it.
    /// </summary>
    public static Steam SteamInterface { get; private set; }

    void Awake()
    {
        m_instance = this;
    }

    public static CSteam GetInstance()
    {
        return m_instance;
    }

    public void InitSteam()
    {
        // Outside play mode this does nothing; a failed init logs an error and quits the
        // application.
        if (Application.isPlaying)
        {
            if (!_InitSteam())
            {
                Debug.LogError("Steam client is closed.");
                Application.Quit();
            }
        }
    }

    void Update()
    {
        // Pumps the Steam interface each frame while it exists.
        if (SteamInterface != null)
        {
            SteamInterface.Update();
        }
    }

    void OnDestroy()
    {
        // Only the registered singleton cleans up, so destroying a duplicate leaves the shared
        // interface running.
        if (m_instance == this)
        {
            m_instance = null;
            Cleanup();
        }
    }

    void OnApplicationQuit()
    {
        // Cleanup nulls the interface, so running it here and again in OnDestroy shuts down only
        // once.
        Cleanup();
    }

    public static bool IsInitialized()
    {
        return SteamInterface != null;
    }

    public static string GetSteamId()
    {
        if (IsInitialized())
        {
            // Returns the user's 64-bit id as a decimal string, or an empty string when Steam is
            // not initialized.
            return SteamInterface.User.GetSteamID().AsUInt64.ToString();
        }

        return string.Empty;
    }

    public static void OpenInviteOverlay()
    {
        if (IsInitialized())
        {
            SteamInterface.Friends.ActivateGameOverlayInviteDialog(s_createdLobbyID);
        }
    }

    public static void CreateLobby()
    {
        if (IsInitialized())
        {
            // The result handler is added for each request and removed in OnLobbyCreated; the
            // lobby is friends-only with at most 4 members.
            SteamInterface.Matchmaking.LobbyCreatedResult += OnLobbyCreated;
            SteamInterface.Matchmaking.CreateLobby(SteamTypes.LobbyType.FriendsOnly, 4);
        }
    }

    public static void LeaveLobby()
    {
        // Only acts when a lobby id is held, then resets it, so repeated calls do nothing.
        if (s_createdLobbyID != SteamTypes.SteamID.Invalid)
        {
            SteamInterface.Matchmaking.LeaveLobby(s_createdLobbyID);
            s_createdLobbyID = SteamTypes.SteamID.Invalid;
        }
    }

    private static void OnLobbyCreated(ManagedSteam.CallbackStructures.LobbyCreated val, bool ioFailure)
    {
        // On success the lobby id is kept and the guid published; a server broadcasts at once,
        // otherwise OnServerInitialized does it once the server starts.
        if (!ioFailure && val.Result == SteamTypes.Result.OK)
        {
            s_createdLobbyID = val.SteamIDLobby;
            SteamInterface.Matchmaking.SetLobbyData(s_createdLobbyID, K_SERVER_GUID_DATA, Network.player.guid);
            if (Network.isServer)
            {
                m_instance.BroadcastLobbyID(s_createdLobbyID);
            }
        }
        else
        {
            Debug.LogError("Steam IO Error creating lobby - " + val.Result);
        }

        // The handler is removed on both success and failure, so one request gets one callback.
        SteamInterface.Matchmaking.LobbyCreatedResult -= OnLobbyCreated;
    }

    /// <summary>
    /// Unity network message raised when this instance starts a server; it shares a lobby that was
    /// created earlier.
    /// </summary>
    private void OnServerInitialized()
    {
        if (s_createdLobbyID != SteamTypes.SteamID.Invalid)
        {
            BroadcastLobbyID(s_createdLobbyID);
        }
    }

    protected void BroadcastLobbyID(SteamTypes.SteamID p_lobbyID)
    {
        var id = p_lobbyID.AsUInt64.ToString();
        // OthersBuffered sends to every other peer, including ones that connect later.
        CNetwork.Call("RPCBroadcastLobbyID",this, RPCMode.OthersBuffered, new object[] { id });
    }

    [CriticalRPC]
    protected void RPCBroadcastLobbyID(string id)
    {
        // A client leaves any lobby it holds before joining the host's, so it is in at most one.
        if (s_createdLobbyID != SteamTypes.SteamID.Invalid)
        {
            SteamInterface.Matchmaking.LeaveLobby(s_createdLobbyID);
        }

        s_createdLobbyID = StringToSteamID(id);
        SteamInterface.Matchmaking.JoinLobby(s_createdLobbyID);
    }

    public static SteamTypes.SteamID StringToSteamID(string rawId)
    {
        // Reverses BroadcastLobbyID's decimal string; ulong.Parse throws on text that is not a
        // number or does not fit in 64 bits.
        ulong id = ulong.Parse(rawId);
        SteamTypes.SteamID steamId = new SteamTypes.SteamID(id);
        return steamId;
    }


    private bool _InitSteam()
    {

        // A duplicate removes itself and reports success, so InitSteam does not quit the game.
        if (m_instance != this)
        {
            Destroy(this);
            return true;
        }

        string message;
        bool error = false;

        // Steam's initialization can throw quite a few possible exceptions.
        try
        {
            SteamInterface = Steam.Initialize();
        }
        catch (AlreadyLoadedException e)
        {
            message = "The native dll is already loaded, this should not happen if ReleaseManagedResources is used and Steam.Initialize() is only called once.";
            Debug.LogError(message, this);
            Debug.LogError(e.Message, this);
            error = true;
        }
        catch (SteamInitializeFailedException e)
        {
            message = "Could not initialize the native Steamworks API. This is usually caused by a missing steam_appid.txt file or if the Steam client is not running.";
            Debug.LogError(message, this);
            Debug.LogError(e.Message, this);
            error = true;
        }
        catch (SteamInterfaceInitializeFailedException e)
        {
            message = "Could not initialize the wanted versions of the Steamworks API. Make sure that you have the correct Steamworks SDK version. See the documentation for more info.";
            Debug.LogError(message, this);
            Debug.LogError(e.Message, this);
            error = true;
        }
        catch (DllNotFoundException e)
        {
            message = "Could not load a dll file. Make sure that the steam_api.dll/libsteam_api.dylib file is placed at the correct location. See the documentation for more info.";
            Debug.LogError(message, this);
            Debug.LogError(e.Message, this);
            error = true;
        }

        // Any of the four caught exceptions nulls the interface and returns false; other exception
        // types propagate to the caller.
        if (error)
        {
            message = "Steamworks failed to initialize.";
            SteamInterface = null;
            return false;
        }
        else
        {
            message = "Steamworks initialized and ready to use.";
        }

        // These handlers are attached once for each successful initialization.
        SteamInterface.ExceptionThrown += ExceptionThrown;
        SteamInterface.Stats.RequestCurrentStats();

        // A lobby invite accepted through Steam resets the game and loads MainMenu; only after
        // loading completes does it store the lobby and enter the invite state.
        SteamInterface.Friends.GameLobbyJoinRequested += delegate (GameLobbyJoinRequested val)
        {
            
            CGameController gameController = CGameController.GetInstance();
            gameController.ResetGame(false);
            gameController.LoadLevel("MainMenu", true, true).OnCompletion = delegate (CAsyncResponse r)
            {
                CInviteMainMenuState.SetLobbyToJoin(val.LobbyID);
                CGameState.ChangeState<CInviteMainMenuState>();
            };
        };
        SteamInterface.User.MicroTxnAuthorization += delegate (MicroTxnAuthorizationResponse response)
        {
            Debug.Log("---------------------- TRANSACTION ----------------------");
            Debug.Log(response.OrderID + " = " + response.Authorized);
            // Only authorized orders are finalized, with the order id sent as a decimal string;
            // the catch handles exceptions thrown while starting the call.
            if (response.Authorized)
            {
                try
                {
                    CPigs.GetContext().FinalizeSteamPurchase(response.OrderID.AsUInt64.ToString(), null, (List<OwnedItem> p_list, object userData) =>
                    {
                        // After the purchase completes, offers are refreshed and bundled items
                        // resolved before the confirmation dialog is shown.
                        CIGSOffersRepository.GetInstance().RefreshPigsData();
                        CProfileController.GetInstance().ResolveBundledItems();
                        CDialogsService.GetInstance().ShowMessageDialog(null, "PIGS_BundlePurchaseConfirm");  
                    });
                }
                catch
                {
                    CDialogsService.GetInstance().ShowMessageDialog(null, "PIGS_BundlePurchaseFail");
                }
            }
        };

        return true;
    }

    void ExceptionThrown(Exception e)
    {
        Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
    }

    /// <summary>
    /// Promise for the pending guid query; null when no query is pending.
    /// </summary>
    private static IPromise s_invitePromise;

    /// <summary>
    /// Records the lobby, starts a promise, hooks lobby data updates and requests the data; a
    /// second call replaces the pending lobby and promise.
    /// </summary>
    public static CTypedFuture<string> GetGUIDFromLobby(SteamTypes.SteamID p_steamID)
    {
        s_invitationLobbyID = p_steamID;
        
        s_invitePromise = CAsyncController.GetInstance().StartAsync();
        CTypedFuture<string> future = new CTypedFuture<string>(s_invitePromise.GetFuture());

        // On completion the query state is cleared and the update handler removed, so later lobby
        // updates are ignored.
        future.OnCompletion += delegate (CAsyncResponse r)
        {
            s_invitationLobbyID = SteamTypes.SteamID.Invalid;
            SteamInterface.Matchmaking.LobbyDataUpdate -= OnLobbyDataUpdate;
            if (s_invitePromise != null)
            {
                s_invitePromise.Trigger(new CAsyncErrorObject());
            }
            s_invitePromise = null;
        };

        SteamInterface.Matchmaking.LobbyDataUpdate += OnLobbyDataUpdate;
        SteamInterface.Matchmaking.RequestLobbyData(s_invitationLobbyID);

        return future;
    }

    private static void OnLobbyDataUpdate(LobbyDataUpdate update)
    {
        // Three guards: a query must be pending, the update must concern that lobby, and the
        // member id must equal the lobby id, which marks a change to lobby-wide data.
        if (s_invitationLobbyID == SteamTypes.SteamID.Invalid)
            return;

        if (!update.SteamIDLobby.Equals(s_invitationLobbyID))
            return;

        if (!update.SteamIDLobby.Equals(update.SteamIDMember))
            return;

        // Reads the host guid stored under the shared key and completes the promise with it.
        var guid = SteamInterface.Matchmaking.GetLobbyData(s_invitationLobbyID, K_SERVER_GUID_DATA);
        s_invitePromise.Trigger(new CAsyncObjectResponse(guid));
    }


    /// <summary>
    /// The lobby is left before the interface goes away, because LeaveLobby needs it.
    /// </summary>
    private void Cleanup()
    {
        if (SteamInterface != null)
        {
            LeaveLobby();

            // In the editor only managed resources are released, matching the note on
            // AlreadyLoadedException; builds shut Steam down fully.
            if (Application.isEditor)
            {
                SteamInterface.ReleaseManagedResources();
            }
            else
            {
                SteamInterface.Shutdown();
            }
            
            SteamInterface = null;
        }
    }

    public static void OpenSteamBrowserURL(string url)
    {
        if (IsInitialized())
        {
            // Opens the page in the Steam overlay browser; does nothing when Steam is not
            // initialized.
            SteamInterface.Friends.ActivateGameOverlayToWebPage(url);
        }
    }
}
