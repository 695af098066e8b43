// Stand-in for the Unity engine's MasterServer (UnityEngine): only the members the game calls.
// It answers as a master server with no hosts would: a running server's registration is confirmed, a host list
// request is answered (OnMasterServerEvent, next frame) and the list is always empty. No address is contacted;
// ipAddress/port are settings only.
namespace UnityEngine
{
    public sealed class MasterServer
    {
        public static string ipAddress = "127.0.0.1";
        public static int port = 23466;

        public static void RegisterHost(string gameTypeName, string gameName, string comment)
        {
            Network.QueueMessage("OnMasterServerEvent", Network.isServer ? MasterServerEvent.RegistrationSucceeded : MasterServerEvent.RegistrationFailedNoServer);
        }

        public static void UnregisterHost()
        {
        }

        public static void RequestHostList(string gameTypeName)
        {
            Network.QueueMessage("OnMasterServerEvent", MasterServerEvent.HostListReceived);
        }

        public static HostData[] PollHostList()
        {
            return new HostData[0];
        }

        public static void ClearHostList()
        {
        }
    }
}
