/*
 * Keeps the seats of a networked Unity game, three player seats and a separate DM seat, and moves
 * players, profiles and builds between the server and its clients. A single controller registers
 * back-end event handlers in Awake. A client joins through a chain of futures: it reserves a seat
 * index on the server, sends its serialized profile, picks a build through the optional selector,
 * then acknowledges so the server resyncs. Coroutines poll futures every 0.1 s and settle
 * promises. The sync routines walk the seats in order, pull each client's profile and build, and
 * push them to the other clients. Seat State, ServerPos and Ready are the shared state that every
 * path reads and changes.
 */
using System.Linq;
using System;
using Ionic.Zlib;

using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity attach a CNetworkComponent whenever this component is added,
/// including by AddComponent in GetInstance.
/// </summary>
[RequireComponent(typeof(CNetworkComponent))]
public class CGameController : CBackEndComponent {
    /// <summary>
    /// Set by the first controller to run Awake, or created lazily by GetInstance.
    /// </summary>
    private static CGameController m_instance;

    private string m_realLevel; // O nome do level real

    /// <summary>
    /// Becomes true only when the final seat sync of SendAllSeatsToServer completes.
    /// CleanOutOfLobby and ResetGame clear it, and on the server HandShakeFinished ignores it.
    /// </summary>
    private bool m_handshakeFinished = false;

    /// <summary>
    /// Optional. When it is null, every join path skips build selection and activates the seat at
    /// once.
    /// </summary>
    private Func<CGameSeat, CTypedFuture<CCharacterBuildDefinition>> m_buildSelector;

    private static Comparison<CGameSeat> m_seatComparison;

    /// <summary>
    /// Player seats built by InitSits with local positions 0 to 2. On the server the array index is
    /// the seat's server position, which is what the seat RPCs receive as their index.
    /// </summary>
    private CGameSeat[] m_seats = new CGameSeat[3];

    /// <summary>
    /// Kept outside m_seats, so the free-seat, full-count and local-allocation scans never see it.
    /// Only GetFirstLocalPlayer, HasSomeoneSeat, HasSomeoneLocalSeat, PromoteToDm and DisbandDM
    /// touch it.
    /// </summary>
    private CGameSeat m_dmSeat = new CGameSeat(4);

    private void Awake() {
        // Only the first controller to wake becomes the singleton; later ones leave m_instance
        // unchanged.
        if(m_instance == null) {
            m_instance = this;
        }

        // Puts this view's network messages in group 1, so they can be paused or filtered together
        // with that group.
        networkView.group = 1;
        // The controller survives level loads, so seats and registered handlers persist through
        // LoadLevel and LevelBarrier.
        DontDestroyOnLoad(this.gameObject);

        // Must run before any handler can touch the seats, because m_seats starts as three null
        // entries.
        m_instance.InitSits();

        // When a match is quit, only local human seats lose Ready and must ready up again. Bot and
        // remote seats keep their flag.
        BackEndEvents.MatchQuitedOnServer.Register(()=>{
            foreach(var seat in m_seats) {
                if(seat.State == ESeatState.LOCAL_ALLOCATED) {
                    seat.Ready = false;
                }
            }
        });

        // Match start and match restart both reset the per-seat LastBlockSupers value to 3.
        BackEndEvents.MatchStartedOnServer.Register(ResetPotionValues);
        BackEndEvents.MatchRestartedOnServer.Register(ResetPotionValues);
        // Seats are resynced after the post-match block has loaded and whenever a remote player is
        // activated.
        BackEndEvents.PosMatchBlockLoaded.Register(()=>{
            RequestSyncSeats();
        });

        BackEndEvents.RemotePlayerActivated.Register((s)=> {
            RequestSyncSeats();
        });

        // A newly connected peer is welcomed only while some seat is not Full; otherwise it is
        // kicked. The seat itself is reserved later, when the client calls
        // __ReserveGameSeatOnServer.
        BackEndEvents.OnPlayerConnected.Register((p)=>{
            if(HasFreeGameSeat()) {
                StartCoroutine(AcceptNewPlayer(p));
            } else {
                Kick(p);
            }
        });

        // CleanOutOfLobby drops the non-local seats. Every ServerPos is then set to -1, so a later
        // DeactivateSeat on any of these seats only resets it locally.
        BackEndEvents.OnDisconnectedFromServer.Register((reason)=> {
            CleanOutOfLobby();
            foreach(var seat in m_seats) {
                seat.ServerPos = -1;
            }
        });

        // DeactivateSeat also fires LastGameSeatTryReset, so keeping a last seat runs lobby
        // cleanup as well.
        BackEndEvents.LastGameSeatTryReset.Register((s, r)=> {
            CleanOutOfLobby();
        });

        // Each seat owned by the disconnected player goes straight to Logout, because logOutIfLast
        // is true.
        BackEndEvents.OnPlayerDisconnected.Register((p)=>{
            foreach(var s in m_seats) {
                if(s.Player == p) {
                    Debug.Log("Desativei o seat" + s.ServerPos);
                    DeactivateSeat(s, EDeactivationReason.DISCONNECTION, true);
                }
            }
        });
    }

    /// <summary>
    /// Returns a copy, so sorting never reorders m_seats. On the server the array order is already
    /// server order. On clients the copy is sorted ascending by ServerPos, so ServerPos values {2,
    /// -1, 0} come out as {-1, 0, 2}, with seats not yet registered first.
    /// </summary>
    public CGameSeat[] GetServerOrderedGameSeats() {
        var alloc =  new CGameSeat[m_seats.Length];
        Array.Copy(m_seats, alloc, m_seats.Length);
        if(!CNetwork.IsServer()) {
            Array.Sort(alloc, (a, b)=>{
                return (a.ServerPos - b.ServerPos);
            });
        }
        return alloc;
    }

    /// <summary>
    /// The returned future settles once no client-allocated seat still reports that it is loading a
    /// level. The polling is done by LevelBarrierCo.
    /// </summary>
    public IFuture LevelBarrier() {
        var promise = CAsyncController.GetInstance().StartAsync();
        StartCoroutine(LevelBarrierCo(promise));

        return promise.GetFuture();
    }

    public void SetBuildSelector(Func<CGameSeat, CTypedFuture<CCharacterBuildDefinition>> p_buildSelector) {
        m_buildSelector = p_buildSelector;
    }

    /// <summary>
    /// Deactivates every other player seat with DM_MODE_START and moves s into the DM seat. It then
    /// returns the profile's current input to the input controller and binds the keyboard input in
    /// its place, so the DM always plays on keyboard. Ready is cleared so the DM must ready up
    /// again.
    /// </summary>
    public void PromoteToDm(CGameSeat s) {
        m_seats.ForEach((x)=>{
            if(x != s) {
                DeactivateSeat(x, EDeactivationReason.DM_MODE_START);
            }
        });
        Debug.LogError(string.Format("Promote {0} to DM", s.Profile != null ? s.Profile.ProfileName() : "NULL"));
        m_dmSeat.Migrate(s);

        CInputController.GetInstance().GiveBackInput(m_dmSeat.Profile.GetRelatedInput());
        
        m_dmSeat.Profile.SetRelatedInput(CInputController.GetInstance().GetKeyboardInput(true));

        m_dmSeat.Ready = false;
    }

    public CGameSeat GetDmSeat() {
        return m_dmSeat;
    }

    /// <summary>
    /// The reverse of PromoteToDm. The DM seat's contents always move back into seat 0, which is
    /// left not ready and returned.
    /// </summary>
    public CGameSeat DisbandDM() {
        m_seats[0].Migrate(m_dmSeat);
        m_seats[0].Ready = false;

        return m_seats[0];
    }

    /// <summary>
    /// AddComponent runs Awake at once, which already sets m_instance. State synchronization is
    /// turned off so this view carries only RPCs.
    /// </summary>
    public static CGameController GetInstance() {
        if(m_instance == null) {
            GameObject gObj = new GameObject("_GameController");
            m_instance = gObj.AddComponent<CGameController>();
            gObj.networkView.stateSynchronization = NetworkStateSynchronization.Off;
        }

        return m_instance;
    }

    /////////////// SEAT STUFF ///////////////
    public CGameSeat GetSeatOnServerPos(int serverPos) {
        // Returns the first seat whose ServerPos matches, or null. Asking for -1 returns the first
        // seat not yet registered with a server.
        foreach(var seat in m_seats) {
            if(seat.ServerPos == serverPos) {
                return seat;
            }
        }
        return null;
    }

    /// <summary>
    /// The server never waits for a handshake. A client counts as ready only after
    /// SendAllSeatsToServer's closing sync completes.
    /// </summary>
    public bool HandShakeFinished() {
        if(CNetwork.IsServer()) {
            return true;
        }

        return m_handshakeFinished;
    }

    public CGameSeat[] GetAllGameSeats() {
        return m_seats;
    }

    /// <summary>
    /// Falls back to the DM seat when no player seat is LOCAL_ALLOCATED, so it never returns null.
    /// </summary>
    public CGameSeat GetFirstLocalPlayer() {
        foreach(var s in m_seats) {
            if(s.State == ESeatState.LOCAL_ALLOCATED){
                return s;
            }
        }
        return GetDmSeat();
    }

    /// <summary>
    /// Inside a match the seats' IsBot flags decide. Outside a match a party character counts as a
    /// bot when it has a CHeroInputBrain that is disabled.
    /// </summary>
    public bool HasHeroBot() {

        if(CMatchController.GetInstance().IsInMatch()) {
            CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
            for(int i = 0; i < seats.Length; i++) {
                if(seats[i].IsBot) {
                    return true;
                }
            }
        } else {
            var charArray = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            for(int i = 0; i < charArray.Length; i++) {
                var heroBrain = charArray[i].GetComponent<CHeroInputBrain>();
                if(heroBrain && !heroBrain.enabled) {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Counts only the three player seats; the DM seat is not included.
    /// </summary>
    public int CountFullSlots() {
        int counter = 0;
        foreach(var seat in m_seats) {
            if(seat.Full) {
                counter++;
            }
        }
        return counter;
    }

    /// <summary>
    /// Server side. Each non-bot seat's serialized profile goes to that seat's owning player,
    /// tagged with the seat's ServerPos.
    /// </summary>
    public void SendProfilesToOwners() {
        CGameSeat[] seats =  GetInstance().GetServerOrderedGameSeats();
         for(int i = 0; i < seats.Length; i++) {
                        if(!seats[i].IsBot) {
                            CNetwork.Call__ServerUseOnly("SendProfilesToOwnersRPC", GetInstance(), seats[i].Player, seats[i].ServerPos, seats[i].Profile.Serialized());
                        }
         }
    }

    [CriticalRPC]
    protected void SendProfilesToOwnersRPC(int serverPos, string profile) {
            var p = CProfileController.GetInstance().DeserializeProfile(profile);
            var seat =   GetInstance().GetSeatOnServerPos(serverPos);

            // A local profile keeps the input that was bound to the seat's previous profile
            // object, so the player's controls stay attached. A remote profile simply replaces the
            // old one. Either way the result is written to disk.
            if(CProfileController.GetInstance().IsLocal(p)) {
                IInput input = seat.Profile.GetRelatedInput();
                seat.Profile = p;
                p.SetRelatedInput(input);
            } else {
                seat.Profile = p;
            }

            var seatProfile =  seat.Profile;
            CProfileController.GetInstance().WriteToDisk(seatProfile);
    }


    /// <summary>
    /// Server side. The reply is sent later by ForceSyncCo through the pending RSVP taken here,
    /// once builds and profiles are synced.
    /// </summary>
    [CriticalRPC]
    protected bool __ForceSyncAllSeatsRPC() {
        var pending = CNetwork.GetPendingRSVP<bool>();
        StartCoroutine(ForceSyncCo(pending));
        return false;
    }

    private IEnumerator ForceSyncCo(CPendingRSVP<bool> pending) {
        // Both syncs start before either is awaited, so they run side by side. The answer is true
        // once both futures are ready.
        var buildsFuture = SyncAllBuilds();
        var profilesFuture = SyncAllProfiles();

        while(!buildsFuture.IsReady()) {
            yield return new WaitForSeconds(0.1f);
        }

        while(!profilesFuture.IsReady()) {
            yield return new WaitForSeconds(0.1f);
        }

        pending.Answer(true);
    }

    /////////// Remote Calls //////////
    private CTypedFuture<int> ReserveGameSeatOnServer() {
        // Sends this client's own Network.player, so the server can record the owner. The future's
        // value is the reserved seat index.
        return CNetwork.RSVP<int>("__ReserveGameSeatOnServer", this, CNetwork.ServerPlayer,
              Network.player);
    }

    private CTypedFuture<bool> SendProfileToReservedSeatOnServer(int seatPos, IProfile p) {
        string serProf = p.Serialized();
        return CNetwork.RSVP<bool>("__SendProfileToReservedSeatOnServerRPC", this, CNetwork.ServerPlayer,
              seatPos, serProf, Network.player);
    }
    /////////////// SEAT STUFF ///////////////

    public bool HasSomeoneLocalSeat() {

        // True when a player seat is Full and owned here. A Full DM seat also counts, without an
        // ownership check.
        foreach(var s in m_seats) {
            if(s.Full && s.IsMine())  {
                return true;
            }
        }

        if(GetDmSeat().Full) {
            return true;
        }

        return false;
    }

    public bool HasSomeoneSeat() {
        foreach(var s in m_seats) {
            if(s.Full) {
                return true;
            }
        }

        if(GetDmSeat().Full) {
            return true;
        }

        return false;
    }
    /// <summary>
    /// The order of steps is the pre-reset event, the DM seat (if this is the DM machine), quitting
    /// the match, disconnecting and closing the shop and party UIs. Player seats are deactivated
    /// only when resetSeats is true. The handshake flag is always cleared.
    /// </summary>
    public void ResetGame(bool resetSeats) {
        BackEndEvents.OnPreResetGame.Trigger(resetSeats);
        if(CMatchController.GetInstance().IsDMMachine()) {
            DeactivateSeat(GetDmSeat(), EDeactivationReason.GAME_RESTARTED);
        }

        if(CMatchController.GetInstance().IsInMatch()) {
            CMatchController.GetInstance().QuitMatch();
        }

        if(CNetwork.IsConnected()) {
            CNetworkController.GetInstance().Disconnect();
        }

        CItemShopController.Close();
        CPartyController.CloseList();

        if(resetSeats) {
            foreach(var seat in m_seats) {
                DeactivateSeat(seat, EDeactivationReason.GAME_RESTARTED);
            }
        }
        m_handshakeFinished = false;
    }

    public void DeactivateSeat(CGameSeat seat, EDeactivationReason reason){
        DeactivateSeat(seat, reason, false);
    }

    /// <summary>
    /// A seat with ServerPos -1 was never registered with a server, so it is only reset. With
    /// logOutIfLast the seat always goes to Logout. Otherwise the loop leaves other true only when
    /// no other player seat is LOCAL_ALLOCATED. When another local seat exists, the seat is logged
    /// out. When none exists, the seat is kept and LastGameSeatTryReset fires instead.
    /// </summary>
    public void DeactivateSeat(CGameSeat seat, EDeactivationReason reason, bool logOutIfLast){
        if(seat.ServerPos == -1) {
            seat.__dontUse__Reset();
            return;
        }

        if(logOutIfLast) {
            Logout(seat, reason);
            return;
        }

        bool other = true;
        foreach(var s in m_seats) {
            if(s.State == ESeatState.LOCAL_ALLOCATED && s != seat) {
                other = false;
                break;
            }
        }

        if(!other) {
            // This seat is the only one
            // so... log out;
            Logout(seat, reason);
        } else {
            // We can just deactivate that bastard seat
            if(GetInstance().GetDmSeat() == seat) {
                // The event fires with the DM seat before it is disbanded. Seat 0 then takes over
                // the DM contents and becomes LOCAL_ALLOCATED.
                BackEndEvents.LastGameSeatTryReset.Trigger(seat, reason);
                seat = GetInstance().DisbandDM();
                seat.State = ESeatState.LOCAL_ALLOCATED;
            } else {
                // LastGameSeatTryReset is handled in Awake by CleanOutOfLobby, which drops the
                // non-local seats.
                seat.Ready = false;
                BackEndEvents.LastGameSeatTryReset.Trigger(seat, reason);
            }
        }
    }

    private void Logout(CGameSeat seat, EDeactivationReason reason) {
        // A seat owned here raises the local events, and a client also tells the server. A remote
        // seat is reset only by the server. A client leaves other clients' seats alone.
        if(seat.IsMine()) {
            BackEndEvents.PreLocalPlayerDeactivated.Trigger(seat, reason);

            if(!CNetwork.IsServer()) {
                // The RPC goes out before the seat is reset, so it carries the seat's current
                // ServerPos.
                CNetwork.Call("RPCDeactivateSeat",this, RPCMode.Server, seat.ServerPos, reason);
            }

            seat.__dontUse__Reset();
            BackEndEvents.PosLocalPlayerDeactivated.Trigger(seat, reason);

        } else if(CNetwork.IsServer()) {
            BackEndEvents.PreRemotePlayerDeactivated.Trigger(seat, reason);
            seat.__dontUse__Reset();
            BackEndEvents.PosRemotePlayerDeactivated.Trigger(seat, reason);
        }
    }

    [CriticalRPC] // From Client to Server
    protected void RPCDeactivateSeat(int s, EDeactivationReason reason) {
        // Server side. On the server the ordered seats are in array order, so s is a plain index.
        // Out-of-range indexes are ignored, and only seats still ALLOCATED_FOR_CLIENT are reset.
        if(IsValidSeatIndex(s)) {
            var seat = GetServerOrderedGameSeats()[s];
            if(seat.State == ESeatState.ALLOCATED_FOR_CLIENT) {
                BackEndEvents.PreRemotePlayerDeactivated.Trigger(seat, reason);
                seat.__dontUse__Reset();
                BackEndEvents.PosRemotePlayerDeactivated.Trigger(seat, reason);
            }
        }
    }

    /// <summary>
    /// Lifts the drop-in block two frames after the completion that requested it, rather than in
    /// the same frame.
    /// </summary>
    IEnumerator DeleayedUnblockDropinCoroutine() {
        yield return null;
        yield return null;
        CInputController.GetInstance().BlockDropIn(false);
    }

    private void DeleayedUnblockDropin() {
        StartCoroutine("DeleayedUnblockDropinCoroutine");
    }

    /// <summary>
    /// A connected client goes through the server: reserve a seat, choose a profile and input, send
    /// the profile, set ServerPos, choose a build, then acknowledge. A server or offline game fills
    /// a local seat directly. A DM machine never asks for seats.
    /// </summary>
    public void PlayerJoined() {
        if(CMatchController.GetInstance().IsDMMachine()) {
            // DM can't ask seats for him
            return;
        }

        // Drop-in stays blocked until the reservation fails or the profile and input choice
        // completes. Each of those exits schedules the unblock.
        if(CNetwork.IsConnected() && !CNetwork.IsServer()) {
            // Block dropIn
            CInputController.GetInstance().BlockDropIn(true);

            var futureSeatServerPos = ReserveGameSeatOnServer();
            futureSeatServerPos.OnCompletion = (ret)=>{
                // An error reply means the server could not reserve a seat.
                if(ret is CAsyncErrorObject) {
                    DeleayedUnblockDropin();
                    BackEndEvents.NoSeatsOnServer.Trigger();
                    return;
                } else {
                    var futureSeat = ChooseProfileAndInput();

                    futureSeat.OnCompletion = (r)=>{
                        DeleayedUnblockDropin();
                        if(r is CAsyncObjectResponse) {
                            CGameSeat seat = futureSeat.Value;
                            if(seat != null) {

                                var profileFuture = SendProfileToReservedSeatOnServer(futureSeatServerPos.Value, seat.Profile);
                                profileFuture.OnCompletion = (r2)=>{
                                    // Both a successful reply and a true value from the server are
                                    // needed. The server returns false for a bad index, another
                                    // player's reservation, an already allocated seat or a bot
                                    // seat.
                                    if(r2 is CAsyncSuccessObject && profileFuture.Value) {
                                        seat.ServerPos = futureSeatServerPos.Value;
                                        if(m_buildSelector != null) {
                                            var getBuildFuture = m_buildSelector(seat);
                                            getBuildFuture.OnCompletion = (r3)=>{
                                                if(getBuildFuture.IsSuccess()) {
                                                    Debug.Log("Client Escolheu build, ta pronto pra jogar| Seat: " + seat.ServerPos);
                                                    seat.BuildDefinition = getBuildFuture.Value;
                                                    BackEndEvents.LocalPlayerActivated.Trigger(seat);
                                                    BackEndEvents.SuccessfulRegistrationWithServer.Trigger(seat);

                                                    // On the server, AcknowledgeServer resyncs all seats
                                                    // and then announces this seat as an active remote
                                                    // player.
                                                    CNetwork.Call("AcknowledgeServer", this, RPCMode.Server, seat.ServerPos);
                                                } else {
                                                    DeactivateSeat(seat, EDeactivationReason.BUILD_SELECTION_FAILED);
                                                    CNetworkController.GetInstance().Disconnect();
                                                }
                                            };
                                        } else {
                                            BackEndEvents.LocalPlayerActivated.Trigger(seat);
                                            BackEndEvents.SuccessfulRegistrationWithServer.Trigger(seat);
                                            CNetwork.Call("AcknowledgeServer", this, RPCMode.Server, seat.ServerPos);
                                        }
                                    } else {
                                        DeactivateSeat(seat, EDeactivationReason.UNSUCCESSFUL_REGISTRATION);
                                        Debug.LogError("QUE MERDA: " + r2);
                                    }
                                };
                            }
                        } else {
                            Debug.LogWarning("Dropin Not Succeed has client");
                        }
                    };
                }
            };

        } else {

            // Checks for a free seat before opening the selection screens. ChooseProfileAndInput
            // checks again after the profile is picked, because seats may fill while the screen is
            // open.
            if(!HasFreeGameSeat()) {
                return;
            }

            var seatFuture = ChooseProfileAndInput();
            CInputController.GetInstance().BlockDropIn(true);
            seatFuture.OnCompletion =(r)=>{
                DeleayedUnblockDropin();

                if(r is CAsyncObjectResponse) {

                    if(seatFuture.Value != null) {
                        CGameSeat seat = seatFuture.Value;
                        if(m_buildSelector != null) {
                            var getBuildFuture = m_buildSelector(seat);
                            getBuildFuture.OnCompletion = (r3)=>{
                                if(getBuildFuture.IsSuccess()) {
                                    seat.BuildDefinition = getBuildFuture.Value;
                                    BackEndEvents.LocalPlayerActivated.Trigger(seat);
                                } else {
                                    DeactivateSeat(seat, EDeactivationReason.BUILD_SELECTION_FAILED);
                                    CNetworkController.GetInstance().Disconnect();
                                }
                            };
                        } else {
                            BackEndEvents.LocalPlayerActivated.Trigger(seat);
                        }
                    }
                } else {
                    Debug.LogWarning("Dropin Not Succeed");
                }
            };
        }
    }

    [CriticalRPC]
    protected void AcknowledgeServer(int seat) {
        // Server side, where seat is an array index. The RemotePlayerActivated handler registered
        // in Awake requests another seat sync after this one.
        if(!IsValidSeatIndex(seat)) {
            return;
        }
        var syncFuture = RequestSyncSeats();
        syncFuture.OnCompletion = (r)=>{
            if(syncFuture.Value) {
                BackEndEvents.RemotePlayerActivated.Trigger(m_seats[seat]);
            }
        };
    }

    /// <summary>
    /// Reserve game seat for local owner of CNetworkController only. 
    /// </summary>
    public int ReserveLocalGameSeat(IProfile p) {
        // Gives p to the lowest-index seat that is not Full and returns that index. The seat's
        // State is left unchanged. Throws CNoFreeSeatException when all three seats are Full.
        for(int j = 0; j < m_seats.Length; j++) {
            CGameSeat cur = m_seats[j];
            if(!cur.Full) {
                cur.Profile = p;
                return j;
            }
        }

        throw new CNoFreeSeatException();
    }

    public IFuture LoadLevel(string lvl, bool useLoadScene, bool async) {
        return CLevelLoaderHelper.GetInstance().LoadLevel(lvl, useLoadScene, async);
    }

    public bool HasFreeGameSeat() {
        return GetFreeGameSeat() != null;
    }

    /// <summary>
    /// The lowest-index seat that is not Full wins, so seats fill 0, 1, 2 in order.
    /// </summary>
    public CGameSeat GetFreeGameSeat() {
        foreach(var sit in m_seats) {
            if(!sit.Full) {
                return sit;
            }
        }
        return null;
    }

    /// <summary>
    /// There is no range check: any index outside 0 to 2 throws IndexOutOfRangeException.
    /// </summary>
    public CGameSeat GetGameSit(int index) {
        return m_seats[index];
    }

    /// <summary>
    /// A null profile gives null. Comparison uses p.Equals, so seats with no profile simply do not
    /// match.
    /// </summary>
    public CGameSeat GetSeatByProfile(IProfile p) {
        if(p== null) {
            return null;
        }

        foreach(CGameSeat s in m_seats) {
            if(p.Equals(s.Profile)) {
                return s;
            }
        }
        return null;
    }

    /// <summary>
    /// When connected, the server runs __ForceSyncAllSeatsRPC and replies true when done. When
    /// offline, an already completed future holding true is returned, so callers can always wait on
    /// the result.
    /// </summary>
    public CTypedFuture<bool> RequestSyncSeats() {
        if(CNetwork.IsConnected()) {
            return CNetwork.RSVP<bool>("__ForceSyncAllSeatsRPC", this, CNetwork.ServerPlayer);
        } else {
            var promise = CAsyncController.GetInstance().StartAsync();
            promise.Trigger(new CAsyncObjectResponse(true));
            return new CTypedFuture<bool>(promise.GetFuture());
        }
    }

    public void SyncSeatReady(int pos, bool val) {
        // The server's __SyncSeatReady writes m_ready directly rather than going through the Ready
        // property.
        CNetwork.Call("__SyncSeatReady", this, RPCMode.Server, pos, val);
    }

    public CTypedFuture<string> GetBuildOfRemoteSeat(CGameSeat s) {
        // Sends the seat's LocalPos. On the server that is the seat's array index, which equals
        // the ServerPos the client stored. So server seat 1 reaches the client seat whose
        // ServerPos is 1.
        return CNetwork.RSVP<string>("__GetBuildOfRemoteSeatRpc", this, s.Player, s.LocalPos);
    }

    /// <summary>
    /// Settles with an error when a Full seat is not Ready or a sync fails. Otherwise it settles
    /// with the result of loading the match level.
    /// </summary>
    public IFuture JoinMatchSyncStep() {
        var promise = CAsyncController.GetInstance().StartAsync();

        StartCoroutine(JoinMatchSyncStepCo(promise));

        return promise.GetFuture();
    }

    public void Bootstrap() {
        CInputController.GetInstance().Initialize();
    }

    /// <summary>
    /// The KickRPC goes out before the connection closes, so the client can raise OnKicked. The
    /// second argument asks Unity to send a disconnection notification.
    /// </summary>
    public void Kick(NetworkPlayer p) {
        Debug.Log("KICK MALANDRO");
        CNetwork.Call__ServerUseOnly("KickRPC", this, p);
        Network.CloseConnection(p, true);
    }

    private void ResetPotionValues() {
        foreach(var seat in m_seats) {
            seat.GameplayInfo.LastBlockSupers = 3;
        }
    }

    /// <summary>
    /// Keeps local human and local bot seats. Every other seat goes through the logout path, and
    /// the handshake must run again.
    /// </summary>
    private void CleanOutOfLobby() {
            m_handshakeFinished = false;
            Debug.Log("Clean out of Lobby");
            foreach(var s in m_seats) {
                if(s.State != ESeatState.LOCAL_BOT && s.State != ESeatState.LOCAL_ALLOCATED) {
                    Debug.Log("Desativei: " + s.ServerPos);
                    DeactivateSeat(s, EDeactivationReason.DISCONNECTION, true);
                }
            }
    }

    /// <summary>
    /// Server side. Waits until the server's own level load ends, polling every 0.1 s, before
    /// telling the new client that the connection is established. That message is what starts the
    /// client's seat upload.
    /// </summary>
    private IEnumerator AcceptNewPlayer(NetworkPlayer p) {
        Debug.LogWarning("AcceptNewPlayer");
        while(CLevelLoaderHelper.GetInstance().IsLoadingLevel()) {
            yield return new WaitForSeconds(0.1f);
            Debug.LogWarning("Loopa");
        }

        if(CNetwork.IsServer() && CNetwork.IsConnected()) {
            Debug.LogWarning("Triggering ConnectionStablished on player "+p);
            CNetwork.Call__ServerUseOnly("ConnectionStablishedRPC", this, p);
        }
    }

    [CriticalRPC]
    protected void ConnectionStablishedRPC() {
        StartCoroutine(ConnectionStablishedCo());
    }

    /// <summary>
    /// The client also waits for its own level load before raising ConnectionStablished and
    /// uploading its seats.
    /// </summary>
    private IEnumerator ConnectionStablishedCo() {
        while(CLevelLoaderHelper.GetInstance().IsLoadingLevel()) {
            yield return new WaitForSeconds(0.1f);
        }
        BackEndEvents.ConnectionStablished.Trigger();
        StartCoroutine(SendAllSeatsToServer());
    }

    [CriticalRPC]
    protected void KickRPC() {
        Debug.Log("Got kicked");
        BackEndEvents.OnKicked.Trigger();
    }

    /// <summary>
    /// The client handshake registers seats one at a time, waiting on each future before the next
    /// seat starts. Each local human seat with a profile is reserved, gets its profile sent,
    /// chooses a build, is marked Ready and is acknowledged. Local bots are only marked
    /// WAITING_SERVER_SYNC.
    /// </summary>
    private IEnumerator SendAllSeatsToServer() {
        
        var alreadySent = new List<CGameSeat>();
        foreach(var s in m_seats) {
            if(alreadySent.Contains(s)) {
                continue;
            }

            if(s.State == ESeatState.LOCAL_ALLOCATED && s.Profile != null) {
                alreadySent.Add(s);
                var future = ReserveGameSeatOnServer();
                while(!future.IsReady()) {
                    yield return new WaitForSeconds(0.1f);
                }

                if(future.IsSuccess()) {
                    s.ServerPos = future.Value;

                    var sendResponse = SendProfileToReservedSeatOnServer(s.ServerPos,  s.Profile);
                    while(!sendResponse.IsReady()) {
                        yield return new WaitForSeconds(0.1f);
                    }

                    if(sendResponse.IsSuccess() && sendResponse.Value) {
                        BackEndEvents.SuccessfulRegistrationWithServer.Trigger(s);
                        if(m_buildSelector != null) {
                            var getBuildFuture = m_buildSelector(s);
                            while(!getBuildFuture.IsReady()) {
                                yield return new WaitForSeconds(0.1f);
                            }
                            if(getBuildFuture.IsSuccess()) {
                                s.BuildDefinition = getBuildFuture.Value;
                                // Unlike PlayerJoined, this path marks the seat Ready after the
                                // build is chosen.
                                s.Ready = true;
                                CNetwork.Call("AcknowledgeServer", this, RPCMode.Server, s.ServerPos);
                            } else {
                                 DeactivateSeat(s, EDeactivationReason.BUILD_SELECTION_FAILED);
                                CNetworkController.GetInstance().Disconnect();
                            }
                        } else {
                            CNetwork.Call("AcknowledgeServer", this, RPCMode.Server, s.ServerPos);
                        }
                    } else {
                        // The server refused the profile for a seat it had just reserved for this
                        // client, so the whole game is reset.
                        DeactivateSeat(s, EDeactivationReason.UNSUCCESSFUL_REGISTRATION);
                        // THIS SHOULD NEVER HAPPEN!
                        Panic();
                    }
                } else {
                    DeactivateSeat(s, EDeactivationReason.UNSUCCESSFUL_REGISTRATION);
                    // Set after DeactivateSeat, so this state overrides whatever the deactivation
                    // left in place.
                    s.State = ESeatState.WAITING_SERVER_SYNC;
                    Debug.Log("Could not reserve a gameSeat" + future.AsyncResponseObject);
                }

            } else if(s.State == ESeatState.LOCAL_BOT) {
                s.State = ESeatState.WAITING_SERVER_SYNC;
            }
        }

        // The handshake counts as finished when the closing seat sync completes, which also covers
        // the case where some seats failed to register.
        RequestSyncSeats().OnCompletion = (ret)=>{
            m_handshakeFinished = true;
            BackEndEvents.HandShakeFinished.Trigger();
        };
    }

    /// <summary>
    /// The seats that are ALLOCATED_FOR_CLIENT are collected once, and each round asks every
    /// pending client whether it is still loading. For example, with two pending seats where the
    /// first answers false and the second answers true, the first is dropped, and one second later
    /// only the second is asked again. A failed query keeps its seat pending.
    /// </summary>
    private IEnumerator LevelBarrierCo(IPromise masterPromise) {
        IFuture f = masterPromise.GetFuture();
        WaitForSeconds wait = new WaitForSeconds(1);
        WaitForSeconds waitShort = new WaitForSeconds(0.1f);

        // We gotta determine every pending seat
        var m_pending = new List<CGameSeat>();
        foreach(var s in m_seats) {
            if(s.State == ESeatState.ALLOCATED_FOR_CLIENT) {
                m_pending.Add(s);
            }
        }

        if(m_pending.Count == 0) {
            Debug.Log("Shortcut na level Barrier!");
             masterPromise.Trigger(new CAsyncSuccessObject());
             yield break;
        }

        while(!f.IsReady()) {
            // Walks the list backwards, so RemoveAt(i) does not shift the entries still to be
            // visited.
            for(int i = m_pending.Count - 1; i >=0; i--) {
                // Check if player is loading level!
                var future = CNetwork.RSVP<bool>("__CheckLevelBarrierRPC", this, m_pending[i].Player);
                while(!future.IsReady()) {
                    yield return waitShort;
                }

                if(future.IsSuccess()) {
                    if(!future.Value) {
                        // In case the bloody player ain't loading lvl no more, take him off the list
                        m_pending.RemoveAt(i);
                    }

                } else {
                    Debug.Log("Que merda escrota! " + future.AsyncResponseObject);
                }
            }

            if(m_pending.Count == 0) {
                masterPromise.Trigger(new CAsyncSuccessObject());
                yield break;
            } else {
                yield return wait;
            }
        }
    }

    [CriticalRPC]
    protected bool __CheckLevelBarrierRPC() {
        // True while this machine is still loading a level, so a false answer releases the barrier
        // for its seat.
        return CLevelLoaderHelper.GetInstance().IsLoadingLevel();
    }

    private void InitSits() {
        for(int i = 0; i < m_seats.Length; i++) {
            m_seats[i] = new CGameSeat(i);
        }
    }

    private bool IsValidSeatIndex(int pos) {
        return pos >= 0 && pos < m_seats.Length;
    }

    [CriticalRPC]
    protected int __ReserveGameSeatOnServer(NetworkPlayer player) {
        for(int i = 0; i <  m_seats.Length; i++) {
            var s = m_seats[i];
            Debug.Log("olhando: "+s.State);
            if(!s.Full) {
                s.State = ESeatState.RESERVED_FOR_CLIENT;
                s.Player = player;

                Debug.Log("Reservei caramba: "+i);
                return i;
            }
        }
        throw new CNoFreeSeatException();
    }

    /// <summary>
    /// Opens the profile screen, takes a free seat, then asks for the profile's input. The future
    /// settles with an error if the profile screen fails, no seat is free, or the input dialog
    /// fails. The input dialog's own error object is passed through.
    /// </summary>
    private CTypedFuture<CGameSeat> ChooseProfileAndInput() {

        var profileFuture = CProfileSelectionController.GetInstance().GetProfileSelectionScreen();

        var promise = CAsyncController.GetInstance().StartInfinityAsync();

        profileFuture.OnCompletion = (r)=>{
            if(r is CAsyncErrorObject) {
                promise.Trigger(new CAsyncErrorObject());
                return;
            }

            // The free seat is chosen only after the profile is picked, so it reflects seats
            // filled while the screen was open.
            var seat = GetFreeGameSeat();

            if(seat == null) {
                promise.Trigger(new CAsyncErrorObject());
                return;
            }

            var profile = profileFuture.Value;

            var inputFuture = CDialogsService.GetInstance().ShowSelectInputDialog(profile);
            inputFuture.OnCompletion = (r2)=>{
                if(r2 is CAsyncErrorObject) {
                    promise.Trigger(r2);
                    return;
                }

                // The seat is claimed, and the input taken, only after both choices succeed, so
                // cancelling leaves every seat untouched.
                seat.State = ESeatState.LOCAL_ALLOCATED;

                seat.Profile = profile;

                profile.SetRelatedInput(inputFuture.Value);
                CInputController.GetInstance().TakeInput(inputFuture.Value);

                CPartyController.CloseList();

                promise.Trigger(new CAsyncObjectResponse(seat));
            };
        };

        return new CTypedFuture<CGameSeat>(promise.GetFuture());
    }

    [CriticalRPC]
    protected bool __SendProfileToReservedSeatOnServerRPC(int seatPos, string json, NetworkPlayer player) {
        // Rejects an out-of-range index, a seat already ALLOCATED_FOR_CLIENT, a bot seat, or a
        // seat reserved by a different player. For example, if client A reserved seat 1 and client
        // B sends a profile for seat 1, B gets false.
        if(!IsValidSeatIndex(seatPos)) {
            return false;
        }

        var prof = CProfileController.GetInstance().DeserializeProfile(json);

        var seat = m_seats[seatPos];

        Debug.Log("Server recebeu o netPlayer: "+player + " para o seat:" +seatPos);
        if(seat.State == ESeatState.ALLOCATED_FOR_CLIENT || seat.Player != player || seat.State == ESeatState.LOCAL_BOT) {
            return false;
        }

         seat.Profile = prof;
        seat.State = ESeatState.ALLOCATED_FOR_CLIENT;
        seat.Player = player;

        return true;
    }

    private IEnumerator JoinMatchSyncStepCo(IPromise p) {

        // Check if actually has someone in the seat

        var seats = GetAllGameSeats();
        // Refuses to start while any Full seat is not Ready, and reports that seat's LocalPos.
        foreach(var s in seats) {
            if(s.Full && !s.Ready) {
                p.Trigger(new CGenericAsyncError("Cant start match, not all seats ready! "+s.LocalPos));
                Debug.LogWarning("Cant start match, not all seats ready! "+s.LocalPos);
                yield break;
            }
        }

        IFuture buildF = SyncAllBuilds();
        while(!buildF.IsReady()) {
            yield return new WaitForSeconds(0.1f);
        }

        if(buildF.AsyncResponseObject is CAsyncErrorObject) {
            p.Trigger(buildF.AsyncResponseObject);
            yield break;
        }

        IFuture profileF = SyncAllProfiles();
        while(!profileF.IsReady()) {
            yield return new WaitForSeconds(0.1f);
        }

        // When the profile sync fails, profileF is already ready, so the wait below ends at once
        // and its error becomes the result. When it succeeds, profileF is replaced by the
        // level-load future.
        if(profileF.AsyncResponseObject is CAsyncSuccessObject) {
            CMatchController.GetInstance().EnterMatch();

            var lvl = CMatchController.GetInstance().GetCurrentLevel();
            profileF = GetInstance().LoadLevel(lvl, true, true);
        }

        while(!profileF.IsReady()) {
            yield return new WaitForSeconds(0.1f);
        }

        p.Trigger(profileF.AsyncResponseObject);
    }

    public void Panic() {
        Debug.LogError("Panic! Something unexpected happened! Reseting the game...");
        ResetGame(true);
        CAsyncController.GetInstance().Reset();
    }

    private IFuture SyncAllBuilds() {
        var promise = CAsyncController.GetInstance().StartAsync();
        StartCoroutine(SyncAllBuildsCo(promise));
        return promise.GetFuture();
    }

    /// <summary>
    /// Seats are synced in order, one at a time. The first error stops the loop and is passed on
    /// unchanged.
    /// </summary>
    private IEnumerator SyncAllBuildsCo(IPromise promise) {
        foreach(var s in m_seats) {
            IFuture f = SyncBuild(s);
            while(!f.IsReady()) {
                yield return new WaitForSeconds(0.1f);
            }

            if(f.AsyncResponseObject is CAsyncErrorObject) {
                promise.Trigger(f.AsyncResponseObject);
                yield break;
            }
        }
        promise.Trigger(new CAsyncSuccessObject());
    }

    private IFuture SyncAllProfiles() {
        var promise = CAsyncController.GetInstance().StartAsync();
        StartCoroutine(SyncAllProfilesCo(promise));
        return promise.GetFuture();
    }

    private IEnumerator SyncAllProfilesCo(IPromise promise) {
        foreach(var s in m_seats) {
            IFuture f = SyncProfile(s);
            while(!f.IsReady()) {
                yield return new WaitForSeconds(0.1f);
            }

            if(f.AsyncResponseObject is CAsyncErrorObject) {
                promise.Trigger(f.AsyncResponseObject);
                yield break;
            }
        }
        promise.Trigger(new CAsyncSuccessObject());
    }

    private IFuture SyncProfile(CGameSeat s) {
        var promise = CAsyncController.GetInstance().StartAsync();
        StartCoroutine(SyncProfileCo(s, promise));
        return promise.GetFuture();
    }

    /// <summary>
    /// For a client-owned seat, the server first fetches the profile from its owner. It then pushes
    /// the seat's profile to every other Full, client-allocated seat whose player is neither the
    /// seat's owner nor the server.
    /// </summary>
    private IEnumerator SyncProfileCo(CGameSeat s, IPromise promise) {

        // First of all, the clients must collect the informations of the server...
        if(s.State == ESeatState.ALLOCATED_FOR_CLIENT) {
            var future = GetProfileOfRemoteSeat(s);

            while(!future.IsReady()) {
                yield return null;
            }

            if(!future.IsSuccess()) {
                promise.Trigger(new CGenericAsyncError("Error while Sync Profile."));
                yield break;
            }

            IProfile prof = CProfileController.GetInstance().DeserializeProfile(future.Value);

            s.Profile = prof;
            BackEndEvents.BuildActualized.Trigger(s);
        }

        // ...then they must send computed informations to all the other clients also.
        if(s.Full) {
            foreach(var s2 in m_seats) {
                if(s2.Full && s2.Player != s.Player && s2.Player != CNetwork.ServerPlayer && s2.State == ESeatState.ALLOCATED_FOR_CLIENT) {
                    // Sends LocalPos, which on the server is the array index. The receiving client
                    // matches it against its seats' ServerPos.
                    SyncProfile(s.Profile, s.LocalPos, s2.Player);
                }
            }
        }

        promise.Trigger(new CAsyncSuccessObject());
    }

    private IFuture SyncBuild(CGameSeat s) {
        var promise = CAsyncController.GetInstance().StartAsync();
        StartCoroutine(SyncBuildCo(s, promise));
        return promise.GetFuture();
    }

    /// <summary>
    /// A client-owned seat's build is fetched from its owner. The build of every seat is then
    /// pushed to each other client-allocated player, with bot seats labelled
    /// REMOTE_BOT_REPRESENTATION and human seats REMOTE_CLIENT_REPRESENTATION.
    /// </summary>
    private IEnumerator SyncBuildCo(CGameSeat s, IPromise promise) {

        // First of all, the clients must collect the informations of the server...
        if(s.State == ESeatState.ALLOCATED_FOR_CLIENT) {
            var future = GetBuildOfRemoteSeat(s);

            while(!future.IsReady()) {
                yield return null;
            }

            // If unhandled reason happened, lets get back...
            if(s.State == ESeatState.ALLOCATED_FOR_CLIENT) {
                if(!future.IsSuccess()) {
                    promise.Trigger(new CGenericAsyncError("Error while Sync build."));
                    yield break;
                }
                Debug.Log("Atualizei o seat: "+s.LocalPos);
                CCharacterBuildDefinition build = Newtonsoft.Json.JsonConvert.DeserializeObject<CCharacterBuildDefinition>(future.Value);

                s.BuildDefinition = build;
                BackEndEvents.BuildActualized.Trigger(s);
            }
        }

        // ...then they must send computed informations to all the other clients also.
        foreach(var s2 in m_seats) {
            if(s2.Full && s2.State == ESeatState.ALLOCATED_FOR_CLIENT && s2.Player != s.Player) {
                if(s.State == ESeatState.LOCAL_BOT) {
                    SyncCinematicBuild(s.BuildDefinition, s.ServerPos, s2.Player, ESeatState.REMOTE_BOT_REPRESENTATION);
                } else if(s.State == ESeatState.ALLOCATED_FOR_CLIENT || s.State == ESeatState.LOCAL_ALLOCATED) {
                    SyncCinematicBuild(s.BuildDefinition, s.ServerPos, s2.Player, ESeatState.REMOTE_CLIENT_REPRESENTATION);
	            }
            }
        }

        promise.Trigger(new CAsyncSuccessObject());
    }

    [CriticalRPC]
    protected void __SyncSeatReady(int pos, bool val) {
        if(!IsValidSeatIndex(pos)) {
            return;
        }
        m_seats[pos].m_ready = val;
    }

    /// <summary>
    /// Used by the server to send a seat's profile to a client!
    /// </summary>
    private void SyncProfile(IProfile p, int pos, NetworkPlayer target) {
        string serialized = p.Serialized();
        CNetwork.Call__ServerUseOnly("__SyncProfileRPC", this, target, serialized, pos);
    }

    [CriticalRPC]
    protected void __SyncProfileRPC(string prof, int remotePos) {

        // In case this is the server... dont mind me :)
        if(CNetwork.IsServer()) {
            return;
        }

        CGameSeat[] seats = GetAllGameSeats();
        foreach(var s in seats) {
            if(s.Full && s.ServerPos == remotePos) {
                Debug.Log("Setei!! " + remotePos);
                s.Profile = CProfileController.GetInstance().DeserializeProfile(prof);
                break;
            }
        }
    }

    /// <summary>
    /// Used by the server to send a seat's cimematicBuild to a client!
    /// </summary>
    private void SyncCinematicBuild(CCharacterBuildDefinition build, int pos, NetworkPlayer target, ESeatState newState) {
        string serialized = Newtonsoft.Json.JsonConvert.SerializeObject(build);
        CNetwork.Call__ServerUseOnly("__SyncCinematicBuildRPC", this, target, serialized, pos, newState);
    }

    [CriticalRPC]
    protected void __SyncCinematicBuildRPC(string build, int remotePos, ESeatState newState) {

        // In case this is the server... dont mind me :)
        if(CNetwork.IsServer()) {
            return;
        }

        CGameSeat[] seats = GetAllGameSeats();
 		foreach(var s in seats) {
            if(s.ServerPos == remotePos) {
                Debug.Log("Atualizei o jackobson: "+remotePos + " " + newState);
                s.BuildDefinition = Newtonsoft.Json.JsonConvert.DeserializeObject<CCharacterBuildDefinition>(build);
                BackEndEvents.BuildActualized.Trigger(s);
                return;
            }
        }

        foreach(var s in seats) {
            if(!s.Full && s.State != ESeatState.REMOTE_BOT_REPRESENTATION) {
                Debug.Log("Sentei o jackobson: "+remotePos + " " + newState+ " na localPos "+s.LocalPos);
                s.BuildDefinition = Newtonsoft.Json.JsonConvert.DeserializeObject<CCharacterBuildDefinition>(build);

                s.State = newState;
                s.ServerPos = remotePos;

                BackEndEvents.BuildActualized.Trigger(s);
                return;
            }
        }

        Debug.Log("Deu merda!!");
    }

    // Should be sent just to the server
    private CTypedFuture<string> GetProfileOfRemoteSeat(CGameSeat s) {
        return CNetwork.RSVP<string>("__GetProfileOfRemoteSeatRpc", this, s.Player, s.LocalPos);
    }

    [CriticalRPC]
    protected string __GetProfileOfRemoteSeatRpc(int remotePos) {
        CGameSeat[] seats = GetAllGameSeats();
 		foreach(var s in seats) {
            if(s.Full && s.ServerPos == remotePos) {
                return s.Profile.Serialized(); 
            }
        }
        throw new Exception();
    }

    // Should be sent just to the server
    [CriticalRPC]
    protected string __GetBuildOfRemoteSeatRpc(int remotePos) {
        CGameSeat[] seats = GetAllGameSeats();
 		foreach(var s in seats) {
            if(s.Full && s.ServerPos == remotePos) {
                return  Newtonsoft.Json.JsonConvert.SerializeObject(s.BuildDefinition);
            }
        }
        throw new Exception();
    }
    
    public bool IsFreeToPlay (){
        // Returns true unless the Steam apps interface reports that the DLC with the given app id
        // is installed.
        return !CSteam.SteamInterface.Apps.BIsDlcInstalled(new ManagedSteam.SteamTypes.AppID(254270));
    }
}
