// Stand-in for the Unity engine's MasterServer (UnityEngine): only the members the game calls.
// It answers as a master server whose only host can be this peer: a running server's registration is confirmed
// and kept (host name, comment, this machine's address) until it unregisters or its server stops; a host list
// request is answered (OnMasterServerEvent, next frame) with the hosts registered under that game type, so with
// no match hosted here the list is empty. No address is contacted; ipAddress/port are settings only.
namespace UnityEngine
{
    public sealed class MasterServer
    {
        public static string ipAddress = "127.0.0.1";
        public static int port = 23466;

        private static string s_registeredType;
        private static HostData s_registered;
        private static HostData[] s_hostList = new HostData[0];
        private static int s_serverPort;
        private static bool s_serverUseNat;

        public static void RegisterHost(string gameTypeName, string gameName, string comment)
        {
            if (Network.isServer)
            {
                s_registeredType = gameTypeName;
                s_registered = new HostData();
                s_registered.gameName = gameName;
                s_registered.comment = comment;
                s_registered.ip = new string[] { "127.0.0.1" };
                s_registered.port = s_serverPort;
                s_registered.useNat = s_serverUseNat;
                s_registered.guid = Network.player.guid;
            }
            Network.QueueMessage("OnMasterServerEvent", Network.isServer ? MasterServerEvent.RegistrationSucceeded : MasterServerEvent.RegistrationFailedNoServer);
        }

        public static void UnregisterHost()
        {
            s_registered = null;
        }

        public static void RequestHostList(string gameTypeName)
        {
            bool listed = s_registered != null && Network.isServer && s_registeredType == gameTypeName;
            s_hostList = listed ? new HostData[] { s_registered } : new HostData[0];
            Network.QueueMessage("OnMasterServerEvent", MasterServerEvent.HostListReceived);
        }

        public static HostData[] PollHostList()
        {
            return s_hostList;
        }

        public static void ClearHostList()
        {
            s_hostList = new HostData[0];
        }

        // Called by Network.InitializeServer: a new server has no registration yet.
        internal static void ServerStarted(int p_listenPort, bool p_useNat)
        {
            s_registered = null;
            s_serverPort = p_listenPort;
            s_serverUseNat = p_useNat;
        }
    }
}
