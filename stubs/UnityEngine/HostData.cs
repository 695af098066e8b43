// Stand-in for the Unity engine's HostData (UnityEngine): one host in a master server's list.
namespace UnityEngine
{
    public sealed class HostData
    {
        public bool useNat;
        public string gameName = "";
        public string comment = "";
        public string[] ip = new string[0];
        public int port;
        public string guid = "";
    }
}
