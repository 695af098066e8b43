// Stand-in for the Unity engine's NetworkView (UnityEngine): only the members the game calls.
// One process and no peers: every view is this peer's; an RPC runs here when its mode or target includes this
// peer and goes nowhere else; OnSerializeNetworkView is never called, as there is no peer to send state to.
using System;

namespace UnityEngine
{
    public sealed class NetworkView : Behaviour
    {
        [NonSerialized] private NetworkViewID m_viewID;

        public NetworkStateSynchronization stateSynchronization = NetworkStateSynchronization.ReliableDeltaCompressed;
        public int group;

        // A view added to an object gets a scene view id, as a view placed in a scene does.
        public NetworkView()
        {
            m_viewID = Network.NextSceneViewID();
            Network.RegisterView(this);
        }

        // A copy made by Instantiate has no id until one is given (Network.Instantiate or AllocateViewID).
        internal override void AfterInstantiate(Component original)
        {
            m_viewID = NetworkViewID.unassigned;
            Network.RegisterView(this);
        }

        public NetworkViewID viewID
        {
            get { return m_viewID; }
            set { m_viewID = value; }
        }

        public bool isMine { get { return true; } }

        public NetworkPlayer owner { get { return Network.player; } }

        public static NetworkView Find(NetworkViewID viewID)
        {
            return Network.FindView(viewID);
        }

        public void RPC(string name, RPCMode mode, params object[] args)
        {
            Network.SendRPC(this, name, mode, args);
        }

        public void RPC(string name, NetworkPlayer target, params object[] args)
        {
            Network.SendRPC(this, name, target, args);
        }
    }
}
