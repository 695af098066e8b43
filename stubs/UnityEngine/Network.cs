// Stand-in for the Unity engine's Network (UnityEngine): only the members the game calls.
// One process and no peers. InitializeServer makes this peer the server; Connect finds no peer and reports
// OnFailedToConnect a few frames later, as a host that doesn't answer would; an RPC runs on this peer when its
// mode or target includes it, buffered calls are kept until RemoveRPCs, and nothing is sent anywhere.
// Network messages (OnServerInitialized, OnMasterServerEvent, ...) go to every active GameObject's scripts in
// the next frame (EngineLoop.NetworkFrame). No address is contacted: the addresses here are settings only.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// All peer state is static: the peer type decides what InitializeServer, Connect, SendRPC and
    /// Frame allow, s_buffer holds buffered RPCs and Network.Instantiate calls, s_views lets
    /// FindView map ids to views, and s_messages holds messages until Frame sends them.
    /// </summary>
    public sealed class Network
    {
        // Frames a connection attempt waits before it is reported failed.
        internal const int K_CONNECT_FRAMES = 5;

        public static string connectionTesterIP = "127.0.0.1";
        public static string natFacilitatorIP = "127.0.0.1";
        public static float sendRate = 15f;
        public static bool isMessageQueueRunning = true;

        private static NetworkPeerType s_peerType = NetworkPeerType.Disconnected;
        private static int s_levelPrefix;
        private static int s_lastAllocatedID;
        private static int s_lastSceneID;
        private static int s_connectFramesLeft;
        private static readonly List<NetworkView> s_views = new List<NetworkView>();
        private static readonly List<BufferedCall> s_buffer = new List<BufferedCall>();
        private static readonly List<QueuedMessage> s_messages = new List<QueuedMessage>();

        // This peer's guid (Unity's is a number), made once per process.
        internal static readonly string Guid = BitConverter.ToUInt64(System.Guid.NewGuid().ToByteArray(), 0).ToString();

        public static NetworkPeerType peerType { get { return s_peerType; } }
        public static bool isServer { get { return s_peerType == NetworkPeerType.Server; } }
        public static bool isClient { get { return s_peerType == NetworkPeerType.Client; } }
        public static NetworkPlayer player { get { return new NetworkPlayer(0); } }

        // No peer ever connects.
        public static NetworkPlayer[] connections { get { return new NetworkPlayer[0]; } }

        public static double time { get { return Time.realtimeSinceStartup; } }

        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            if (s_peerType != NetworkPeerType.Disconnected)
            {
                Debug.LogError("Failed to initialize network interface. Is the listen port already in use?");
                return NetworkConnectionError.AlreadyConnectedToAnotherServer;
            }
            s_peerType = NetworkPeerType.Server;
            MasterServer.ServerStarted(listenPort, useNat);
            QueueMessage("OnServerInitialized", null, false);
            return NetworkConnectionError.NoError;
        }

        /// <summary>
        /// The GUID here, and the hostData below, are not used: every attempt fails the same way.
        /// </summary>
        public static NetworkConnectionError Connect(string GUID)
        {
            return StartConnect();
        }

        public static NetworkConnectionError Connect(HostData hostData)
        {
            return StartConnect();
        }

        private static NetworkConnectionError StartConnect()
        {
            if (s_peerType != NetworkPeerType.Disconnected)
                return NetworkConnectionError.AlreadyConnectedToAnotherServer;
            s_peerType = NetworkPeerType.Connecting;
            s_connectFramesLeft = K_CONNECT_FRAMES;
            return NetworkConnectionError.NoError;
        }

        public static void Disconnect()
        {
            NetworkPeerType was = s_peerType;
            s_peerType = NetworkPeerType.Disconnected;
            s_connectFramesLeft = 0;
            s_buffer.Clear();
            if (was == NetworkPeerType.Server || was == NetworkPeerType.Client)
                QueueMessage("OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
        }

        // There is never a peer to close.
        public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
        {
        }

        // -1: no ping known for that player (no peer is ever connected).
        public static float GetAveragePing(NetworkPlayer player)
        {
            return -1f;
        }

        // The game is reached on this machine's own address, directly, with no NAT in between.
        public static bool HavePublicAddress()
        {
            return true;
        }

        // The tester's answer for a directly reachable address: connectable once a server runs.
        public static ConnectionTesterStatus TestConnection()
        {
            return isServer ? ConnectionTesterStatus.PublicIPIsConnectable : ConnectionTesterStatus.PublicIPNoServerStarted;
        }

        public static NetworkViewID AllocateViewID()
        {
            return new NetworkViewID(++s_lastAllocatedID, false, 0);
        }

        // Instantiates here (nowhere else) and gives every NetworkView in the copy an allocated id; the call is
        // buffered under the first view's id until RemoveRPCs.
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            Object copy = Object.Instantiate(prefab, position, rotation);
            GameObject go = copy as GameObject;
            if (go != null)
            {
                NetworkView[] views = go.GetComponentsInChildren<NetworkView>(true);
                for (int i = 0; i < views.Length; i++)
                    views[i].viewID = AllocateViewID();
                if (views.Length > 0)
                    s_buffer.Add(new BufferedCall(views[0].viewID, player, group, null, null));
            }
            return copy;
        }

        public static void Destroy(GameObject gameObject)
        {
            Object.Destroy(gameObject);
        }

        public static void RemoveRPCs(NetworkPlayer playerToRemove)
        {
            s_buffer.RemoveAll(c => c.m_sender == playerToRemove);
        }

        public static void RemoveRPCs(NetworkViewID viewID)
        {
            s_buffer.RemoveAll(c => c.m_viewID == viewID);
        }

        public static void SetLevelPrefix(int prefix)
        {
            s_levelPrefix = prefix;
        }

        // ---- stand-in internals ----

        internal static NetworkViewID NextSceneViewID()
        {
            return new NetworkViewID(++s_lastSceneID, true, s_levelPrefix);
        }

        internal static void RegisterView(NetworkView view)
        {
            if (!s_views.Contains(view))
                s_views.Add(view);
        }

        internal static NetworkView FindView(NetworkViewID viewID)
        {
            // Destroyed views are dropped on each lookup, so a dead view is never returned.
            s_views.RemoveAll(v => !Object.IsAlive(v));
            if (viewID == NetworkViewID.unassigned)
                return null;
            foreach (NetworkView v in s_views)
            {
                if (v.viewID == viewID)
                    return v;
            }
            return null;
        }

        internal static void SendRPC(NetworkView view, string name, RPCMode mode, object[] args)
        {
            if (!CanSend())
                return;
            if (mode == RPCMode.AllBuffered || mode == RPCMode.OthersBuffered)
                s_buffer.Add(new BufferedCall(view.viewID, player, view.group, name, args));
            if (mode == RPCMode.All || mode == RPCMode.AllBuffered || (mode == RPCMode.Server && isServer))
                RunRPC(view, name, args);
        }

        internal static void SendRPC(NetworkView view, string name, NetworkPlayer target, object[] args)
        {
            if (!CanSend())
                return;
            // player is always NetworkPlayer(0), so only a target equal to that runs the call.
            if (target == player)
                RunRPC(view, name, args);
        }

        private static bool CanSend()
        {
            if (s_peerType == NetworkPeerType.Server || s_peerType == NetworkPeerType.Client)
                return true;
            Debug.LogError("Can't send RPC function since no connection was started.");
            return false;
        }

        // Unity calls the one [RPC] method of that name found on the view's GameObject.
        private static void RunRPC(NetworkView view, string name, object[] args)
        {
            if (args == null)
                args = new object[0];
            foreach (MonoBehaviour script in view.gameObject.GetComponents<MonoBehaviour>())
            {
                MethodInfo method = FindRPCMethod(script.GetType(), name);
                if (method == null)
                    continue;
                if (method.GetParameters().Length != args.Length)
                {
                    Debug.LogError("Sending RPC '" + name + "' failed because the number of supplied parameters doesn't match the rpc declaration. Expected " + method.GetParameters().Length + " but got " + args.Length + " parameters.");
                    return;
                }
                try
                {
                    method.Invoke(script, args);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e);
                }
                return;
            }
            Debug.LogError("RPC call failed because the function '" + name + "' does not exist in any script attached to'" + view.gameObject.name + "'");
        }

        private static MethodInfo FindRPCMethod(Type type, string name)
        {
            // The walk stops before MonoBehaviour and uses DeclaredOnly, so a method on a derived
            // type is found before one of the same name on its base.
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.IsDefined(typeof(RPC), false))
                        return m;
                }
            }
            return null;
        }

        internal static void QueueMessage(string message, object value)
        {
            QueueMessage(message, value, true);
        }

        private static void QueueMessage(string message, object value, bool hasValue)
        {
            s_messages.Add(new QueuedMessage(message, value, hasValue));
        }

        // Called by EngineLoop.Reset.
        internal static void Reset()
        {
            s_peerType = NetworkPeerType.Disconnected;
            s_levelPrefix = 0;
            s_lastAllocatedID = 0;
            s_lastSceneID = 0;
            s_connectFramesLeft = 0;
            s_views.Clear();
            s_buffer.Clear();
            s_messages.Clear();
            connectionTesterIP = "127.0.0.1";
            natFacilitatorIP = "127.0.0.1";
            sendRate = 15f;
            isMessageQueueRunning = true;
            MasterServer.ipAddress = "127.0.0.1";
            MasterServer.port = 23466;
            MasterServer.ClearHostList();
            MasterServer.UnregisterHost();
        }

        // Called once a frame by EngineLoop.Step: a pending connection attempt fails, queued messages go out.
        internal static void Frame()
        {
            // Example: Connect sets 5; the fifth Frame call brings it to 0, sets Disconnected and
            // queues OnFailedToConnect, sent in that same call; a Disconnect in between zeroes the
            // count, so nothing is reported.
            if (s_connectFramesLeft > 0 && --s_connectFramesLeft == 0 && s_peerType == NetworkPeerType.Connecting)
            {
                s_peerType = NetworkPeerType.Disconnected;
                QueueMessage("OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
            }
            if (!isMessageQueueRunning || s_messages.Count == 0)
                return;
            // Copying and clearing first makes messages queued by handlers during delivery wait
            // for the next frame.
            QueuedMessage[] messages = s_messages.ToArray();
            s_messages.Clear();
            foreach (QueuedMessage m in messages)
            {
                foreach (Object o in Object.FindObjectsOfType(typeof(GameObject)))
                {
                    GameObject go = (GameObject)o;
                    if (m.m_hasValue)
                        go.SendMessage(m.m_name, m.m_value, SendMessageOptions.DontRequireReceiver);
                    else
                        go.SendMessage(m.m_name, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        private sealed class BufferedCall
        {
            public readonly NetworkViewID m_viewID;
            public readonly NetworkPlayer m_sender;
            public readonly int m_group;
            public readonly string m_name;     // null for a Network.Instantiate call
            public readonly object[] m_args;

            public BufferedCall(NetworkViewID p_viewID, NetworkPlayer p_sender, int p_group, string p_name, object[] p_args)
            {
                m_viewID = p_viewID;
                m_sender = p_sender;
                m_group = p_group;
                m_name = p_name;
                m_args = p_args;
            }
        }

        private sealed class QueuedMessage
        {
            public readonly string m_name;
            public readonly object m_value;
            public readonly bool m_hasValue;

            public QueuedMessage(string p_name, object p_value, bool p_hasValue)
            {
                m_name = p_name;
                m_value = p_value;
                m_hasValue = p_hasValue;
            }
        }
    }
}
