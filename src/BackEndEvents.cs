/*
 * Provides a global, statically held set of named game events, covering level loading, seat
 * activation and deactivation, server and client networking, chat, gold and state changes. The
 * events are built from small listener-list classes that take zero to three parameters. Any code
 * can Register a callback on a field and any code can Trigger it, and a callback stays attached
 * until it is unregistered. Trigger calls listeners from last registered to first, and it catches
 * and logs each exception so one failing listener does not stop the rest. The two-argument variant
 * also holds wrapped callbacks that run after the plain ones and only while they report being in
 * context.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BackEndEvents
{
    /// <summary>
    /// Each field is created once by its static initializer and is not reassigned here, so
    /// listeners registered early keep receiving every later Trigger. The level loader raises this
    /// one with Application.loadedLevelName.
    /// </summary>
    public static Ev<string> OnBackEndLevelLoaded = new Ev<string>();
    public static Ev PosMatchBlockLoaded = new Ev();
    public static Ev OnLoadingScreenLoaded = new Ev();
    public static Ev<CGameSeat> LocalPlayerActivated = new Ev<CGameSeat>();
    public static Ev<CGameSeat, EDeactivationReason> PreLocalPlayerDeactivated = new Ev<CGameSeat, EDeactivationReason>();

    public static Ev<CGameSeat, EDeactivationReason> PosLocalPlayerDeactivated =
        new Ev<CGameSeat, EDeactivationReason>();

    public static Ev<CGameSeat> RemotePlayerActivated = new Ev<CGameSeat>();

    public static Ev<CGameSeat, EDeactivationReason> PreRemotePlayerDeactivated =
        new Ev<CGameSeat, EDeactivationReason>();

    public static Ev<CGameSeat, EDeactivationReason> PosRemotePlayerDeactivated =
        new Ev<CGameSeat, EDeactivationReason>();

    public static Ev<CGameSeat, EDeactivationReason> LastGameSeatTryReset = new Ev<CGameSeat, EDeactivationReason>();
    public static Ev<int> EndBlock = new Ev<int>();
    public static Ev<CGameSeat> SuccessfulRegistrationWithServer = new Ev<CGameSeat>();
    public static Ev ConnectionStablished = new Ev();
    public static Ev<CGameSeat, int> SeatChangedTeam = new Ev<CGameSeat, int>();
    public static Ev<CGameSeat> BuildActualized = new Ev<CGameSeat>();

    //server
    public static Ev MatchStartedOnServer = new Ev();
    public static Ev MatchRestartedOnServer = new Ev();
    public static Ev<NetworkPlayer> OnPlayerConnected = new Ev<NetworkPlayer>();
    public static Ev HandShakeFinished = new Ev();
    public static Ev<NetworkPlayer> ClientHandShakeFinished = new Ev<NetworkPlayer>();
    public static Ev<NetworkPlayer> OnPlayerDisconnected = new Ev<NetworkPlayer>();
    public static Ev<NetworkConnectionError> OnFailedToConnectToMasterServer = new Ev<NetworkConnectionError>();
    public static Ev<NetworkConnectionError> OnFailedToConnect = new Ev<NetworkConnectionError>();
    public static Ev NoSeatsOnServer = new Ev();
    public static Ev<IDifficultData> MatchDifficultyChanged = new Ev<IDifficultData>();
    public static Ev<EPlayThru> MatchPlayThruChanged = new Ev<EPlayThru>();
    public static Ev<int> MatchChallengesChanged = new Ev<int>();

    //client
    public static Ev<CChatMessage> NewChatMessage = new Ev<CChatMessage>();
    public static Ev<CWidget, bool> ChatOpened = new Ev<CWidget, bool>();
    public static Ev<bool> ChatForcedClosed = new Ev<bool>();
    public static Ev<NetworkDisconnection> OnDisconnectedFromServer = new Ev<NetworkDisconnection>();
    public static Ev<bool> OnPreResetGame = new Ev<bool>();

    public static Ev MatchEndedOnServer = new Ev();

    public static Ev OnKicked = new Ev();

    //not syncronized
    public static Ev MatchQuitedOnServer = new Ev();

    public static Ev<CFutureBundle> PrepareForGameplay = new Ev<CFutureBundle>();
    public static Ev<IProfile> GoldChanged = new Ev<IProfile>();

    public static Ev<CBaseGameState, CBaseGameState> OnStateChanged = new Ev<CBaseGameState, CBaseGameState>();

    public static Ev BlockSyncReady = new Ev();

    /// <summary>
    /// Parameterless event holding a plain callback list; nothing synchronizes access to the list.
    /// </summary>
    public class Ev
    {
        /// <summary>
        /// Register does not check for duplicates, so adding the same delegate twice makes it fire
        /// twice per Trigger.
        /// </summary>
        public List<System.Action> m_listeners = new List<System.Action>();

        public void Register(System.Action callback)
        {
            m_listeners.Add(callback);
        }

        public void Unregister(System.Action callback)
        {
            // List.Remove drops only the first matching delegate and does nothing if it is absent,
            // so a delegate added twice needs two Unregister calls.
            m_listeners.Remove(callback);
        }

        public void Trigger()
        {
            // Walks backwards so that a listener which unregisters itself during the call only
            // shifts entries already visited. Callbacks added during the call land past the
            // current index and wait for the next Trigger. With A then B registered, B runs before
            // A.
            for (int i = m_listeners.Count - 1; i >= 0; i--)
            {
                try
                {
                    m_listeners[i]();
                }
                catch (Exception e)
                {
                    // A throwing listener is logged and the loop moves on to the next one, so
                    // Trigger itself does not rethrow.
                    Debug.LogError(e);
                }
            }
        }
    }

    public class Ev<T1>
    {
        public List<System.Action<T1>> m_listeners = new List<System.Action<T1>>();

        public void Register(System.Action<T1> callback)
        {
            m_listeners.Add(callback);
        }

        public void Unregister(System.Action<T1> callback)
        {
            m_listeners.Remove(callback);
        }

        public void Trigger(T1 p)
        {
            for (int i = m_listeners.Count - 1; i >= 0; i--)
            {
                try
                {
                    m_listeners[i](p);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }

    /// <summary>
    /// Two-argument event with two separate lists: plain delegates, and IBackEndCallback objects
    /// that decide at trigger time whether they should run.
    /// </summary>
    public class Ev<T1, T2>
    {
        private List<Action<T1, T2>> m_nakedListeners = new List<Action<T1, T2>>();
        private List<IBackEndCallback<T1, T2>> m_wrappedListeners = new List<IBackEndCallback<T1, T2>>();

        public void Register(System.Action<T1, T2> callback)
        {
            m_nakedListeners.Add(callback);
        }

        public void Register(IBackEndCallback<T1, T2> callback)
        {
            // Unlike the plain delegates, the same callback object is stored once however often it
            // is registered.
            if(!m_wrappedListeners.Contains(callback))
            {
                m_wrappedListeners.Add(callback);
            }
        }

        /// <summary>
        /// Removes only from the plain-delegate list.
        /// </summary>
        public void Unregister(System.Action<T1, T2> callback)
        {
            m_nakedListeners.Remove(callback);
        }

        public void Trigger(T1 p1, T2 p2)
        {
            for (int i = m_nakedListeners.Count - 1; i >= 0; i--)
            {
                try
                {
                    m_nakedListeners[i](p1, p2);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }

            // Wrapped callbacks run only after every plain delegate, again last registered first.
            // One whose IsInContext is false at this moment is skipped but stays registered.
            for (int i = m_wrappedListeners.Count - 1; i >= 0; i--)
            {
                try
                {
                    IBackEndCallback<T1, T2> cb = m_wrappedListeners[i];
                    if (cb.IsInContext)
                    {
                        cb.Exec(p1, p2);
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }

    /// <summary>
    /// Three-parameter variant with the same single-list, reverse-order, log-and-continue behaviour
    /// as Ev&lt;T1&gt;.
    /// </summary>
    public class Ev<T1, T2, T3>
    {
        public List<System.Action<T1, T2, T3>> m_listeners = new List<System.Action<T1, T2, T3>>();

        public void Register(System.Action<T1, T2, T3> callback)
        {
            m_listeners.Add(callback);
        }

        public void Unregister(System.Action<T1, T2, T3> callback)
        {
            m_listeners.Remove(callback);
        }

        public void Trigger(T1 p1, T2 p2, T3 p3)
        {
            for (int i = m_listeners.Count - 1; i >= 0; i--)
            {
                try
                {
                    m_listeners[i](p1, p2, p3);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }
}
