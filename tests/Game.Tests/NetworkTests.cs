using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // Legacy networking with one process and no peers: this peer is the server, and the game's own
    // CNetwork sends its RPCs through the baked serializers, the bit stream and RPCReceiver_N.
    public class NetworkTests
    {
        public NetworkTests()
        {
            Session.New();
        }

        // A networked scene object as the game builds them: the NetworkView, the component, and
        // CNetworkComponent, which numbers the components when it wakes.
        private static GameObject Networked(string name, Type component)
        {
            return new GameObject(name, typeof(NetworkView), component, typeof(CNetworkComponent));
        }

        private static void StartServer()
        {
            Networked("GameState", typeof(CNetwork));
            Network.InitializeServer(4, 25002, false);
            EngineLoop.Step();
            Assert.True(CNetwork.IsConnected());
            Assert.True(CNetwork.IsServer());
        }

        [Fact]
        public void CallWithPlainValuesComesBackThroughTheBitStreamToTheRpc()
        {
            StartServer();
            CStraightLineMovement move = Networked("Bolt", typeof(CStraightLineMovement)).GetComponent<CStraightLineMovement>();

            // The game's own caller sends it AllBuffered: it comes back through the bit stream here.
            move.SetSpeedAndDistance(3.5f, 12f);
            Assert.Equal(3.5f, move.m_speed);
            Assert.Equal(12f, move.m_distance);
        }

        [Fact]
        public void CallWithAGameObjectCarriesItByViewIdAndTheRpcGetsThatObject()
        {
            StartServer();
            GameObject hero = new GameObject("Hero", typeof(NetworkView));
            hero.transform.position = new Vector3(5f, 0f, 2f);
            Transform turret = Networked("Turret", typeof(CSetParentComponent)).transform;
            turret.position = new Vector3(-3f, 1f, 0f);

            // As the turret spell sets its turret on its target: the hero travels as its view id, and the RPC parents the
            // turret to the object it gets back, at that object's origin.
            turret.GetComponent<CSetParentComponent>().SetParentAndForwardAndZeroPosition(hero, Vector3.right);

            Assert.Same(hero.transform, turret.parent);
            Assert.Equal(hero.transform.position, turret.position);
        }

        [Fact]
        public void ConnectFindsNoPeerAndTheGameGetsTheFailureBeforeItsTimeout()
        {
            HostData host = new HostData();
            host.ip = new string[] { "127.0.0.1" };
            host.port = 25002;

            IFuture future = CNetworkController.GetInstance().AsyncConnectByHostData(host);
            EngineLoop.Run(60);

            Assert.True(future.IsReady());
            CAsyncNetworkConnectionObject result = (CAsyncNetworkConnectionObject)future.AsyncResponseObject;
            Assert.Equal(NetworkConnectionError.ConnectionFailed, result.m_NCE);
            Assert.False(result.m_timeOut);
            Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
        }

        [Fact]
        public void ADtoGoesThroughTheStaticSerializerAndBackEqual()
        {
            CChatMessage sent = new CChatMessage("hello there", new Color(0.25f, 0.5f, 0.75f, 1f));
            CCriticalBitStream bits = new CCriticalBitStream();
            Stack<NetworkViewID> stack = new Stack<NetworkViewID>();

            CStaticSerializer.SerializeCBaseDTO(sent, bits, stack);
            // The overload that takes the DTO as a plain object writes the same.
            CStaticSerializer.SerializeCBaseDTO((object)sent, bits, stack);
            CCriticalBitStream read = new CCriticalBitStream(bits.Flush());
            CChatMessage back = (CChatMessage)CStaticSerializer.DeserializeCBaseDTO(read, stack);
            CChatMessage again = (CChatMessage)CStaticSerializer.DeserializeCBaseDTO(read, stack);

            Assert.NotSame(sent, back);
            Assert.Equal(sent.m_msgString, back.m_msgString);
            Assert.Equal(sent.m_color, back.m_color);
            Assert.Equal(sent.m_msgString, again.m_msgString);
            Assert.Equal(sent.m_color, again.m_color);
        }
    }
}
