/*
 * Wraps Unity's built-in networking and master server for hosting and joining matches. Hosting
 * starts a server, and once OnServerInitialized fires it resolves the registration promise,
 * creates a Steam lobby and publishes the room as JSON on the master server. Joining either polls
 * the master server for a host list or connects through a coroutine, and each of these resolves a
 * promise from CAsyncController. Unity network callbacks are forwarded to BackEndEvents, and
 * player activation changes republish the room so its listing stays current. One instance, kept
 * across scene loads, holds the pending registration and the flags that describe the last
 * connection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

[RequireComponent(typeof(CNetworkComponent))]
public class CNetworkController : CBackEndComponent
{
    /// <summary>
    /// Game type names on the master server; private rooms use their own name, so a public host
    /// query never lists them.
    /// </summary>
    public const string K_GAME_NAME = "Dungeonland1.1.6567.0";
    public const string K_PRIVATE_GAME_NAME = "Dungeonland_Pvt1.1.6567.0";
    /// <summary>
    /// Port passed to Network.InitializeServer when hosting.
    /// </summary>
    private const int m_port = 25002;

    /// <summary>
    /// Set by the first Awake or created lazily by GetInstance.
    /// </summary>
    private static CNetworkController m_instance = null;

    private string m_directIpAddress;

    /// <summary>
    /// Both flags are read by other code after a disconnect and are cleared only after
    /// OnDisconnectedFromServer has raised its event.
    /// </summary>
    private bool m_wasServerOnLastConnection;
    private bool m_lastDisconectionOnPurpose;
    /// <summary>
    /// Set by OnMasterServerEvent and polled by TryGetHosts, so an empty host list can still count
    /// as an answer.
    /// </summary>
    private bool m_listReceived = false;

    /// <summary>
    /// Pending hosting request: RegisterMatch sets both fields, and OnServerInitialized resolves
    /// the promise and registers the stored room.
    /// </summary>
    private IPromise m_registrationAttempt = null;
    private CRoomInfo m_roomToRegisterAfterServerInit;

    private Queue<IPromise> m_masterServerRegisterAsyncIds = new Queue<IPromise>();

    void Awake()
    {
        BackEndEvents.RemotePlayerActivated.Register(OnPlayerActivated);
        BackEndEvents.LocalPlayerActivated.Register(OnPlayerActivated);
        BackEndEvents.PosLocalPlayerDeactivated.Register(OnPlayerDeactivated);
        BackEndEvents.PosRemotePlayerDeactivated.Register(OnPlayerDeactivated);

        // Lets HandleLog turn NAT punchthrough failures, which only show up as log text, into
        // connection errors.
        Application.RegisterLogCallback(new Application.LogCallback( HandleLog));

        // A later instance does not replace the first one, but it still registers its own event
        // handlers.
        if (m_instance == null)
            m_instance = this;

        DontDestroyOnLoad(this.gameObject);
    }

    private void OnPlayerDeactivated(CGameSeat seat, EDeactivationReason reason)
    {
        // A seat freed to start DM mode does not trigger a new listing, and nothing is published
        // while offline.
        if (reason == EDeactivationReason.DM_MODE_START || !CNetwork.IsConnected())
            return;

        ReRegister();
    }

    private void OnPlayerActivated(CGameSeat seat)
    {
        ReRegister();
    }

    public void ReRegister()
    {
        // Republishes the current room from CMatchController, so player counts in the listing
        // follow activations and deactivations.
        if (CNetwork.IsConnected())
        {
            CRoomInfo room = CMatchController.GetInstance().GetRoomInfo();
            RegisterWithMasterServer(room);
        }
    }

    public static CNetworkController GetInstance()
    {
        if (m_instance == null)
        {
            // Lazily creates a host object that survives scene loads, so callers never get null.
            GameObject net = new GameObject("_NetworkController");
            m_instance = net.AddComponent<CNetworkController>();
            DontDestroyOnLoad(net);
        }
        return m_instance;
    }

    public void Disconnect()
    {
        if (CNetwork.IsConnected())
        {
            // The flag is set before disconnecting so WasLastDisconectionOnPurpose reads true
            // until the delayed handler in OnDisconnectedFromServer clears it.
            m_lastDisconectionOnPurpose = true;
            MasterServer.UnregisterHost();
            CSteam.LeaveLobby();
            Network.Disconnect();
        }
    }

    public IFuture RegisterMatch(CRoomInfo p_roomInfo)
    {
        return RegisterMatch( p_roomInfo, CConnectionTest.GetUseNat() );
    }

    private IFuture RegisterMatch(CRoomInfo p_roomInfo, bool p_useNat)
    {
        // The returned future resolves only when Unity calls OnServerInitialized; the master
        // server registration happens there as well.
        m_roomToRegisterAfterServerInit = p_roomInfo;
        m_registrationAttempt = CAsyncController.GetInstance().StartAsync();
        IFuture result = m_registrationAttempt.GetFuture();

        Debug.Log("InitializeServer at " +  Time.realtimeSinceStartup );
        // Allows up to 4 connections on the fixed port, with NAT chosen by CConnectionTest in the
        // public overload.
        Network.InitializeServer(4, m_port, p_useNat);

        Debug.Log("Registering match '"+K_GAME_NAME+"' on MasterServer " + MasterServer.ipAddress + ":" + MasterServer.port);
        Debug.Log("My port is " + m_port);

        return result;
    }


    public void OnServerInitialized()
    {
        Debug.Log("OnServerInitialized at " +  Time.realtimeSinceStartup );
        // Only acts while a registration is pending. The field is cleared so repeated callbacks do
        // nothing, then the lobby is created and the room is published.
        if (m_registrationAttempt != null)
        {
            m_registrationAttempt.Trigger(new CAsyncSuccessObject());
            m_registrationAttempt = null;
            CSteam.CreateLobby();
            RegisterWithMasterServer( m_roomToRegisterAfterServerInit );
        }
    }


    public CTypedFuture<HostData[]> GetHosts(bool privateRooms)
    {
        IPromise async = CAsyncController.GetInstance().StartAsync();
        StartCoroutine( TryGetHosts( async, privateRooms ) );
        // Wraps the untyped future so callers read the HostData array that TryGetHosts stores in
        // its response.
        return new CTypedFuture<HostData[]>(async.GetFuture());
    }

    void RegisterWithMasterServer( CRoomInfo p_roomInfo )
    {
        if (p_roomInfo == null)
        {
            Debug.LogError("Register without room :-(");
            return;
        }
        // The whole room info travels as JSON in the host comment field.
        string comment = JsonConvert.SerializeObject(p_roomInfo);
        string gameName = p_roomInfo.IsPrivate? K_PRIVATE_GAME_NAME : K_GAME_NAME;
        MasterServer.RegisterHost(gameName,p_roomInfo.HostName, comment);
    }

    /// <summary>
    /// Polls the master server every 0.1 s for at most 8 s, about 80 polls counted by the nominal
    /// step rather than real time. It resolves with the host array once it is non-empty or
    /// HostListReceived has arrived. It stops early if the master server cannot be reached, and
    /// then resolves with an error object.
    /// </summary>
    IEnumerator TryGetHosts(IPromise p, bool privateGames)
    {
        NetworkConnectionError asyncNetworkError = NetworkConnectionError.NoError;
        System.Action<NetworkConnectionError> tempDelegate = ( x ) => asyncNetworkError = x;
        BackEndEvents.OnFailedToConnectToMasterServer.Register(tempDelegate);

        // Clears any earlier list so a stale result is not taken for the new query.
        MasterServer.ClearHostList();
        //we could filter games at this level too
        MasterServer.RequestHostList( privateGames? K_PRIVATE_GAME_NAME : K_GAME_NAME );
        float timer = 0;
        // Reset before polling so a HostListReceived from an earlier request is not counted.
        m_listReceived = false;
        while (p.GetFuture().IsReady() == false && timer < 8)
        {
            HostData[] data = MasterServer.PollHostList();
            if (data.Length >0 ||  m_listReceived)
            {
                p.Trigger(new CAsyncObjectResponse( data));
                BackEndEvents.OnFailedToConnectToMasterServer.Unregister(tempDelegate);
                yield break;
            }
            yield return new WaitForSeconds(0.1f);   
            timer += 0.1f;
            if (asyncNetworkError != NetworkConnectionError.NoError)
                break;
        }
        BackEndEvents.OnFailedToConnectToMasterServer.Unregister(tempDelegate);
        p.Trigger(new CAsyncErrorObject());
    }

    public IFuture AsyncConnectByHostData( HostData p_hostData )
    {
        // Stopping by name works here because ConnectCo is started by name, so a new attempt
        // cancels the previous coroutine.
        StopCoroutine("ConnectCo");
        IPromise async = CAsyncController.GetInstance().StartInfinityAsync();
        StartCoroutine("ConnectCo", new CConnectByHostDataParms( p_hostData, async));
        return async.GetFuture();
    }

    private IEnumerator ConnectCo( IConnectParms p_parms )
    {
        yield return (null);
        yield return (null);
        NetworkConnectionError asyncNetworkError = NetworkConnectionError.NoError;
        System.Action <NetworkConnectionError> tempDelegate = (x) => asyncNetworkError = x;
        BackEndEvents.OnFailedToConnectToMasterServer.Register(tempDelegate);
        BackEndEvents.OnFailedToConnect.Register(tempDelegate);
        // An immediate failure from Connect resolves the promise with the error and the flag
        // false, without waiting.
        NetworkConnectionError localNetworkError = p_parms.Connect();

        if (localNetworkError != NetworkConnectionError.NoError)
        {
            BackEndEvents.OnFailedToConnectToMasterServer.Unregister(tempDelegate);
            BackEndEvents.OnFailedToConnect.Unregister(tempDelegate);
            p_parms.GetPromise().Trigger(new CAsyncNetworkConnectionObject(localNetworkError,false));
            Debug.LogError("Error during connection: " + localNetworkError);
            yield break;
        }
        // Checks up to 30 times at 0.5 s intervals, about 15 s, and leaves the loop early if a
        // failure event has stored an error.
        for (int i = 0; i < 30; i++)
        {
            yield return new WaitForSeconds(0.5f);
            if (CNetwork.IsConnected())
            {
                p_parms.GetPromise().Trigger(new CAsyncSuccessObject());
                BackEndEvents.OnFailedToConnectToMasterServer.Unregister(tempDelegate);
                BackEndEvents.OnFailedToConnect.Unregister(tempDelegate);
                yield break;
            }
            if (asyncNetworkError != NetworkConnectionError.NoError)
            {
                Debug.Log("Connection error: " + asyncNetworkError);
                break;
            }
        }
        //Timeout
        Network.Disconnect();
        CSteam.LeaveLobby();
        BackEndEvents.OnFailedToConnectToMasterServer.Unregister(tempDelegate);
        BackEndEvents.OnFailedToConnect.Unregister(tempDelegate);

        // No recorded error means the loop ran out of checks, so the flag true marks a timeout. A
        // reported error is passed on with the flag false.
        if (asyncNetworkError == NetworkConnectionError.NoError)
        {
            p_parms.GetPromise().Trigger(new CAsyncNetworkConnectionObject(asyncNetworkError, true));
            Debug.LogError("Error during direct connection: Timeout!");
        }
        else
            p_parms.GetPromise().Trigger(new CAsyncNetworkConnectionObject(asyncNetworkError, false));

    }

    void OnDisconnectedFromServer(NetworkDisconnection reason)
    {
        // After a 0.2 s delay, listeners of the event still see the old WasServerOnLastConnection
        // and on-purpose flags, because these are reset only after the event is triggered.
        CallAsync( 0.2f, () =>
        {
            BackEndEvents.OnDisconnectedFromServer.Trigger(reason);
            m_wasServerOnLastConnection = false;
            m_lastDisconectionOnPurpose = false;
        });
    }

    void OnPlayerDisconnected(NetworkPlayer p)
    {
        BackEndEvents.OnPlayerDisconnected.Trigger(p);
    }

    void OnMasterServerEvent(MasterServerEvent msEvent)
    {
        if (msEvent == MasterServerEvent.RegistrationSucceeded)
        {
            // Only a successful master server registration marks this peer as having been the
            // server.
            m_wasServerOnLastConnection = true;
        }

        if (msEvent == MasterServerEvent.HostListReceived)
        {
            m_listReceived = true;
        }
    }

    void OnFailedToConnectToMasterServer(NetworkConnectionError error)
    {
        BackEndEvents.OnFailedToConnectToMasterServer.Trigger(error);
    }

    void OnFailedToConnect(NetworkConnectionError error)
    {
        BackEndEvents.OnFailedToConnect.Trigger(error);
    }

    private void HandleLog(string logString, string stackTrace, LogType type)
    {
        // Matches Unity's log text for a failed punchthrough and raises it as
        // NATPunchthroughFailed, which ConnectCo listens for.
        if (logString.Contains("Receiving NAT punchthrough attempt from target") && logString.Contains("failed"))
        {
            BackEndEvents.OnFailedToConnect.Trigger( NetworkConnectionError.NATPunchthroughFailed);
        }
    }

    public bool WasServerOnLastConnection()
    {
        return m_wasServerOnLastConnection;
    }

    public bool WasLastDisconectionOnPurpose()
    {
        return m_lastDisconectionOnPurpose;
    }

    #region connection Types

    /// <summary>
    /// Connection parameters that connect through Network.Connect with a GUID string.
    /// </summary>
    private class CConnectByGUIDParms : IConnectParms
    {
        private string m_guid;
        private IPromise m_promise;



        public CConnectByGUIDParms( string m_guid, IPromise m_promise)
        {
            this.m_guid = m_guid;
            this.m_promise = m_promise;
        }

        #region IConnectParms implementation
        public IPromise GetPromise()
        {
            return m_promise;
        }

        public NetworkConnectionError Connect()
        {
            return Network.Connect(m_guid);
        }

        #endregion
    }

    /// <summary>
    /// Connection parameters that log the host's address and NAT use before connecting with the
    /// HostData.
    /// </summary>
    private class CConnectByHostDataParms : IConnectParms
    {
        private HostData m_hostData;
        private IPromise m_promise;

        public CConnectByHostDataParms( HostData p_hostData, IPromise m_promise) 
        {
            m_hostData = p_hostData;
            this.m_promise = m_promise;
        }

        #region IConnectParms implementation
        public IPromise GetPromise()
        {
            return m_promise;
        }

        public NetworkConnectionError Connect()
        {
            Debug.Log( m_hostData.guid + " = " + string.Join(".", m_hostData.ip) + ":" + m_hostData.port);
            Debug.Log( "useNat = " + m_hostData.useNat);
            return Network.Connect(m_hostData);
        }

        #endregion
    }

    /// <summary>
    /// Lets ConnectCo run any connection type, since it only needs a Connect call and the promise
    /// to resolve.
    /// </summary>
    private interface IConnectParms
    {
        NetworkConnectionError Connect();
        IPromise GetPromise();
    }
    #endregion

}
