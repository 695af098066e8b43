// Stand-in for the ManagedSteam Steamworks wrapper (ManagedSteam.Steam and its interfaces): only the members the game
// calls. Steam is a sign-in/platform service and is not rebuilt:
// - Initialize succeeds for one local user; a second Initialize while that interface is live throws
//   AlreadyLoadedException, as the wrapper does; Shutdown/ReleaseManagedResources end it.
// - Cloud keeps its files in the folder ./SteamCloud under the current working folder (a file name's "." segments are
//   dropped and "\" is read as "/"; ".." is refused).
// - Stats keep achievements in memory while the interface lives. No DLC is installed. No microtransaction is ever
//   authorized: a purchase the store starts for this user is declined (MicroTxnAuthorization, not authorized, on a
//   later frame). No friend invites (GameLobbyJoinRequested is never raised) and the overlays show nothing.
// - Matchmaking lobbies exist only in this process: CreateLobby makes a new local lobby; lobby data is kept in memory.
// - Callbacks are queued and raised from Steam.Update(), as the wrapper raises Steamworks callbacks when the game pumps
//   it each frame; an exception thrown by a handler is reported through ExceptionThrown.
using System;
using System.Collections.Generic;
using System.IO;
using ManagedSteam.CallbackStructures;
using ManagedSteam.Exceptions;
using ManagedSteam.SteamTypes;

namespace ManagedSteam
{
    public sealed class Steam
    {
        private static Steam s_live;

        private readonly Queue<Action> m_callbacks = new Queue<Action>();

        private Steam()
        {
            AppID = new AppID(0ul);
            Apps = new Apps();
            Cloud = new Cloud(Path.Combine(Directory.GetCurrentDirectory(), "SteamCloud"));
            Stats = new Stats();
            Friends = new Friends();
            Matchmaking = new Matchmaking(this);
            User = new User(this);
        }

        public static Steam Initialize()
        {
            if (s_live != null)
            {
                throw new AlreadyLoadedException("Steam.Initialize() was called while Steam is initialized.");
            }

            s_live = new Steam();
            return s_live;
        }

        public event Action<Exception> ExceptionThrown;

        /// <summary>The running game's app id; the stand-in runs no Steam app, so 0.</summary>
        public AppID AppID { get; private set; }

        public Apps Apps { get; private set; }

        public Cloud Cloud { get; private set; }

        public IStats Stats { get; private set; }

        public Friends Friends { get; private set; }

        public Matchmaking Matchmaking { get; private set; }

        public User User { get; private set; }

        /// <summary>Raises the callbacks queued before this call.</summary>
        public void Update()
        {
            for (int count = m_callbacks.Count; count > 0; count--)
            {
                Action callback = m_callbacks.Dequeue();
                try
                {
                    callback();
                }
                catch (Exception e)
                {
                    if (ExceptionThrown == null)
                    {
                        throw;
                    }
                    ExceptionThrown(e);
                }
            }
        }

        public void Shutdown()
        {
            End();
        }

        public void ReleaseManagedResources()
        {
            End();
        }

        internal void Post(Action callback)
        {
            m_callbacks.Enqueue(callback);
        }

        /// <summary>The store started a purchase for the live user (none if Steam isn't running): the user declines it.</summary>
        internal static void MicroTxnStarted()
        {
            if (s_live != null)
            {
                s_live.User.Decline();
            }
        }

        private void End()
        {
            m_callbacks.Clear();
            if (s_live == this)
            {
                s_live = null;
            }
        }
    }

    public sealed class Apps
    {
        internal Apps()
        {
        }

        /// <summary>No DLC is installed.</summary>
        public bool BIsDlcInstalled(AppID appID)
        {
            return false;
        }
    }

    public sealed class Cloud
    {
        private readonly string m_folder;

        internal Cloud(string folder)
        {
            m_folder = folder;
        }

        public bool Write(string name, byte[] data)
        {
            string path = PathOf(name);
            if (path == null)
            {
                return false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return true;
        }

        /// <summary>Copies up to data.Length bytes of the file into data; 0 when there is no such file.</summary>
        public int Read(string name, byte[] data)
        {
            string path = PathOf(name);
            if (path == null || !File.Exists(path))
            {
                return 0;
            }
            byte[] content = File.ReadAllBytes(path);
            int count = Math.Min(content.Length, data.Length);
            Array.Copy(content, data, count);
            return count;
        }

        public bool Delete(string name)
        {
            string path = PathOf(name);
            if (path == null || !File.Exists(path))
            {
                return false;
            }
            File.Delete(path);
            return true;
        }

        public int GetFileCount()
        {
            return Names().Count;
        }

        /// <summary>The index-th file in name order, as Write was given it once normalized ("profiles/a.pfl").</summary>
        public string GetFileNameAndSize(int index, out int size)
        {
            List<string> names = Names();
            if (index < 0 || index >= names.Count)
            {
                size = 0;
                return string.Empty;
            }
            size = (int)new FileInfo(Path.Combine(m_folder, names[index])).Length;
            return names[index];
        }

        private List<string> Names()
        {
            List<string> names = new List<string>();
            if (Directory.Exists(m_folder))
            {
                foreach (string file in Directory.GetFiles(m_folder, "*", SearchOption.AllDirectories))
                {
                    names.Add(Path.GetRelativePath(m_folder, file).Replace(Path.DirectorySeparatorChar, '/'));
                }
            }
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        private string PathOf(string name)
        {
            List<string> parts = new List<string>();
            foreach (string part in name.Split('/', '\\'))
            {
                if (part == "..")
                {
                    return null;
                }
                if (part.Length > 0 && part != ".")
                {
                    parts.Add(part);
                }
            }
            if (parts.Count == 0)
            {
                return null;
            }
            return Path.Combine(m_folder, string.Join("/", parts));
        }
    }

    public interface IStats
    {
        bool RequestCurrentStats();
        bool StoreStats();
        bool ResetAllStats(bool achievementsToo);
        bool SetAchievement(string name);
        bool ClearAchievement(string name);
        bool GetAchievementAndUnlockTime(string name, out bool achieved, out uint unlockTime);
    }

    internal sealed class Stats : IStats
    {
        /// <summary>Unlocked achievements and their unlock time in seconds since 1970 (UTC).</summary>
        private readonly Dictionary<string, uint> m_unlocked = new Dictionary<string, uint>();

        public bool RequestCurrentStats()
        {
            return true;
        }

        public bool StoreStats()
        {
            return true;
        }

        public bool ResetAllStats(bool achievementsToo)
        {
            if (achievementsToo)
            {
                m_unlocked.Clear();
            }
            return true;
        }

        public bool SetAchievement(string name)
        {
            if (!m_unlocked.ContainsKey(name))
            {
                m_unlocked.Add(name, (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            }
            return true;
        }

        public bool ClearAchievement(string name)
        {
            m_unlocked.Remove(name);
            return true;
        }

        public bool GetAchievementAndUnlockTime(string name, out bool achieved, out uint unlockTime)
        {
            achieved = m_unlocked.TryGetValue(name, out unlockTime);
            return true;
        }
    }

    public sealed class Friends
    {
        internal Friends()
        {
        }

        /// <summary>Never raised: no friend invites this user here.</summary>
        public event Action<GameLobbyJoinRequested> GameLobbyJoinRequested
        {
            add { }
            remove { }
        }

        /// <summary>The overlay shows nothing.</summary>
        public void ActivateGameOverlayInviteDialog(SteamID lobby)
        {
        }

        /// <summary>The overlay shows nothing.</summary>
        public void ActivateGameOverlayToWebPage(string url)
        {
        }
    }

    public sealed class Matchmaking
    {
        /// <summary>Local lobby ids: universe public, account type chat, lobby instance flag, then a counter.</summary>
        private const ulong K_LOBBY_ID_BASE = 0x0182000000000000ul;

        private static ulong s_lastLobby;

        private readonly Steam m_steam;
        private readonly Dictionary<SteamID, Dictionary<string, string>> m_lobbies = new Dictionary<SteamID, Dictionary<string, string>>();

        internal Matchmaking(Steam steam)
        {
            m_steam = steam;
        }

        public event Action<LobbyCreated, bool> LobbyCreatedResult;

        public event Action<ManagedSteam.CallbackStructures.LobbyDataUpdate> LobbyDataUpdate;

        /// <summary>Makes a new lobby here, with this user in it; LobbyCreatedResult tells its id on the next Update.</summary>
        public void CreateLobby(LobbyType type, int maxMembers)
        {
            SteamID lobby = new SteamID(K_LOBBY_ID_BASE + ++s_lastLobby);
            m_lobbies.Add(lobby, new Dictionary<string, string>());
            LobbyCreated created = new LobbyCreated();
            created.Result = Result.OK;
            created.SteamIDLobby = lobby;
            m_steam.Post(delegate
            {
                if (LobbyCreatedResult != null)
                {
                    LobbyCreatedResult(created, false);
                }
            });
        }

        /// <summary>Only lobbies made here exist, and this user is already in them: nothing changes.</summary>
        public void JoinLobby(SteamID lobby)
        {
        }

        /// <summary>This user is a lobby's only member, so leaving it ends the lobby.</summary>
        public void LeaveLobby(SteamID lobby)
        {
            m_lobbies.Remove(lobby);
        }

        /// <summary>LobbyDataUpdate answers on the next Update, also for a lobby that doesn't exist (its data is empty).</summary>
        public bool RequestLobbyData(SteamID lobby)
        {
            PostDataUpdate(lobby);
            return true;
        }

        /// <summary>The value, or "" when the lobby or key is unknown.</summary>
        public string GetLobbyData(SteamID lobby, string key)
        {
            Dictionary<string, string> data;
            string value;
            if (m_lobbies.TryGetValue(lobby, out data) && data.TryGetValue(key, out value))
            {
                return value;
            }
            return string.Empty;
        }

        /// <summary>Sets a key of a lobby made here (false for any other lobby); members get a LobbyDataUpdate.</summary>
        public bool SetLobbyData(SteamID lobby, string key, string value)
        {
            Dictionary<string, string> data;
            if (!m_lobbies.TryGetValue(lobby, out data))
            {
                return false;
            }
            data[key] = value;
            PostDataUpdate(lobby);
            return true;
        }

        private void PostDataUpdate(SteamID lobby)
        {
            ManagedSteam.CallbackStructures.LobbyDataUpdate update = new ManagedSteam.CallbackStructures.LobbyDataUpdate();
            update.SteamIDLobby = lobby;
            update.SteamIDMember = lobby;
            m_steam.Post(delegate
            {
                if (LobbyDataUpdate != null)
                {
                    LobbyDataUpdate(update);
                }
            });
        }
    }

    public sealed class User
    {
        /// <summary>The one local user: the first individual account id of the public universe.</summary>
        private static readonly SteamID s_localUser = new SteamID(0x0110000100000001ul);

        private static ulong s_lastOrder;

        private readonly Steam m_steam;

        internal User(Steam steam)
        {
            m_steam = steam;
        }

        /// <summary>The user's answer to a purchase the store started: never authorized here.</summary>
        public event Action<MicroTxnAuthorizationResponse> MicroTxnAuthorization;

        /// <summary>The user declines the purchase; the answer comes on the second Update from now, a later frame.</summary>
        internal void Decline()
        {
            MicroTxnAuthorizationResponse response = new MicroTxnAuthorizationResponse();
            response.Authorized = false;
            response.OrderID = new OrderID(++s_lastOrder);
            m_steam.Post(delegate
            {
                m_steam.Post(delegate
                {
                    if (MicroTxnAuthorization != null)
                    {
                        MicroTxnAuthorization(response);
                    }
                });
            });
        }

        public SteamID GetSteamID()
        {
            return s_localUser;
        }
    }
}
